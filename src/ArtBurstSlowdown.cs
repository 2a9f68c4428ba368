/*
 * While its world z is positive, pulls this object back each physics step by the camera's lv,
 * scaled by slowdown.
 */
using UnityEngine;

[System.Serializable]
public class ArtBurstSlowdown : MonoBehaviour
{
	public float slowdown;
	public MoveShip ship;
	public MoveCam cam;
	
	public virtual void FixedUpdate()
	{
		if (transform.position.z > 0)
		{
			// x and y use 1.5 × slowdown capped at 1, so slowdown 0.5 removes 0.75 of lv.x but 0.5
			// of lv.z.
			transform.localPosition = transform.localPosition - new Vector3(cam.lv.x * Mathf.Clamp01(1.5f * slowdown),cam.lv.y * Mathf.Clamp01(1.5f * slowdown),cam.lv.z * slowdown);
		}
	}
	
	public virtual void Main()
	{
	}
}
