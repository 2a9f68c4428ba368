/*
 * When the collider named frontColl enters this trigger, moves the parent forward along z by twice
 * increment.
 */
using UnityEngine;

[System.Serializable]
public class levelLoopScript : MonoBehaviour 
{
public float increment;

void OnTriggerEnter(Collider other) 
{
if(other.name == "frontColl")
	{
	Vector3 parentPos = transform.parent.position;
	parentPos.z+=increment*2;
	transform.parent.position = parentPos;
	}
}
}
