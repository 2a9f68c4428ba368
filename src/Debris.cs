/*
 * Launches every child rigidbody once at start with a downward push, random spin and a forward
 * shove.
 */
using UnityEngine;

[System.Serializable]
public class Debris : MonoBehaviour
{
	public float Zspeed;
	
	public void Start()
	{
		Component[] rbs = GetComponentsInChildren(typeof(Rigidbody));
		foreach(Rigidbody rb in rbs)
		{
			rb.AddRelativeForce(0,-800,0);
			rb.AddRelativeTorque(Random.Range(-200,200), 0, Random.Range(-200,200));
			// Zspeed 10 gives a forward force of 80.
			rb.AddForce(0, 50, Zspeed * 8);
		}
	}
	
	public void Main () 
	{
	}
}
