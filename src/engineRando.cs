/*
 * Each frame moves the object to a random local z between min and max, leaving x and y unchanged.
 */
using UnityEngine;

[System.Serializable]
public class engineRando : MonoBehaviour 
{
public float min = -1.4f;
public float max = -1.2f;
    
void Update () 
{
float newZ = Random.Range(min, max);
transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, newZ);
}
}
