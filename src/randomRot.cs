/*
 * Each frame sets the local z rotation to a random whole angle from 0 to 359.
 */
using UnityEngine;

[System.Serializable]
public class randomRot : MonoBehaviour 
{

void Update () 
{
int rotZ = Random.Range(0, 360);
Vector3 angles = gameObject.transform.localEulerAngles;
angles.z = rotZ;
gameObject.transform.localEulerAngles = angles;	
}
}
