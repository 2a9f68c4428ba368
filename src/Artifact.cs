using UnityEngine;

[System.Serializable]
public class Artifact : MonoBehaviour
{
	public virtual void OnTriggerEnter( Collider other)
	{
		// Any trigger hides the object by moving it far behind; it is never destroyed.
		int newZ = -100;
		Vector3 pos = transform.position;
		pos.z = newZ;
		transform.position = pos;
	}
	
	public virtual void Main()
	{
	}
}
