/*
 * Turns the object each frame toward the position of the camera found at start.
 */
using UnityEngine;

[System.Serializable]
public class lookAtCamera : MonoBehaviour 
{
public GameObject cam;

void Start()
{
cam = GameObject.Find("Cam/Main Camera");
}

void Update () 
{
transform.LookAt(cam.transform.position);
}
}
