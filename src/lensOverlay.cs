/*
 * Each LateUpdate moves flareHolder to the position of the camera found by path at start, so it
 * follows the camera.
 */
using UnityEngine;

[System.Serializable]
public class lensOverlay : MonoBehaviour 
{

public Transform flareHolder;
public Transform cam;

void Start () 
{
GameObject cameraObj = GameObject.Find("Cam/Main Camera");
cam = cameraObj.transform;
}

void LateUpdate () 
{
flareHolder.position = cam.position;
}
}
