/*
 * Turns the object every frame to face the camera found at start.
 */
using UnityEngine;

[System.Serializable]
public class gatewayShadow : MonoBehaviour 
{
public GameObject cam;

void Start()
{
cam = GameObject.Find("/Cam/Main Camera");
}

void Update () 
{
transform.LookAt(cam.transform);
}
}
