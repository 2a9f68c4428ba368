using UnityEngine;

[System.Serializable]
public class MoveCam : MonoBehaviour
{
	public Vector3 lv;
	private Vector3 lastPos;
	
	public virtual void Start()
	{
		lastPos = transform.position;
	}
	
	public virtual void FixedUpdate()
	{
		// The camera's move over the last physics step.
		lv = transform.position - lastPos;
		lastPos = transform.position;
	}
}
