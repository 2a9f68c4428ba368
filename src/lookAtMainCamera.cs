/*
 * Every frame, points the object at the camera it looked up by path in Start.
 */
using UnityEngine;

[System.Serializable]
public class lookAtMainCamera : MonoBehaviour 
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
