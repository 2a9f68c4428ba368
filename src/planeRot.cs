/*
 * Starts at a random yaw from 0 to 359 degrees, since the integer upper bound is excluded, then
 * adds speed degrees of yaw every physics step.
 */
using UnityEngine;

[System.Serializable]
public class planeRot : MonoBehaviour 
{
public float speed;

void Start () 
{
int start = Random.Range(0, 360);
Vector3 angles = transform.localEulerAngles;
angles.y = start;
transform.localEulerAngles = angles;
}
	
void FixedUpdate () 
{
Vector3 angles = transform.localEulerAngles;
angles.y = transform.localEulerAngles.y + speed;
transform.localEulerAngles = angles;
}
}
