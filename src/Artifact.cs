/*
 * When any collider enters this trigger, moves this object to z = -100 and leaves x and y
 * unchanged.
 */
using UnityEngine;

[System.Serializable]
public class Artifact : MonoBehaviour
{
	public virtual void OnTriggerEnter( Collider other)
	{
		Vector3 pos = transform.position;
		pos.z = -100;
		transform.position = pos;
	}
	
	public virtual void Main()
	{
	}
}
