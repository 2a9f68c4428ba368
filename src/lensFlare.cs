/*
 * Each LateUpdate aims ray at the camera, shifts flareObj's local z and y in proportion to camera
 * height, and casts a 400-unit ray forward from this object against layer 10. A hit fades the
 * first flare material's tint alpha toward 0; otherwise it fades toward 1.
 */
using UnityEngine;

[System.Serializable]
public class lensFlare : MonoBehaviour {
    public Transform cam;
    public Material[] flareMats;
    public float flareA = 0.5f;
    public int hitRadius;
    public Transform flareObj;
    private int hits = 5;
    public Transform flare2;
    public int state;
    public Transform flareHolder;
    private float yOff = 26;

public GameObject ray;
	
void Start () {
	GameObject cameraObj = GameObject.Find("Cam/Main Camera");
	cam = cameraObj.transform;
}
	
void LateUpdate () 
{
ray.transform.LookAt(cam);

Vector3 flarePos = flareObj.localPosition;
// At camera height 20, z becomes -0.1 + 0.1 = 0 and y becomes 0.5 - 0.3 = 0.2.
flarePos.z = -0.1f+cam.position.y*0.005f;
flareObj.localPosition = flarePos;
flarePos = flareObj.localPosition;
flarePos.y = 0.5f+cam.position.y*-0.015f;
flareObj.localPosition = flarePos;

RaycastHit hit = new RaycastHit();
int myMask = 1<<10;

if (Physics.Raycast(transform.position, transform.forward, out hit, 400, myMask))
	Fade(0);
else
	Fade(1);
	
Debug.DrawRay(transform.position, transform.forward * 400, Color.red);
}

public void Fade(int which)
{
// Lerp by twelve times frame time closes most of the gap within a few frames without overshooting
// at normal frame rates.
flareA = Mathf.Lerp(flareA, which, Time.deltaTime*12);
flareMats[0].SetColor("_TintColor", new Vector4(0.5f, 0.5f, 0.5f, flareA));
}
}
