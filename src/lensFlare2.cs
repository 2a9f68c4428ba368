/*
 * Every 0.1 seconds, places ray at the camera, aims it at flareObj and casts 400 units against
 * layer 10 to set hitting. Each LateUpdate then eases flareMat's tint alpha toward 0 while
 * hitting, or toward 1 otherwise.
 */
using UnityEngine;

[System.Serializable]
public class lensFlare2 : MonoBehaviour 
{
public GameObject cam;
public Material flareMat;
public float flareA = 0.5f;
public int hitRadius;
public Transform flareObj;

public GameObject ray;
public RaycastHit hit;

public int myMask = 1<<10;

public bool hitting;

void Start () 
{
cam = GameObject.Find("Cam/Main Camera");
InvokeRepeating("HitCheck", 0, 0.1f);
}
	
void LateUpdate () 
{
if(hitting)
	{
	// The 0.001 and 0.999 bounds stop calling Fade once alpha is near its target.
	if(flareA > 0.001f)
		{
		Fade(0);	
		}
	}
	
else
	{
	if(flareA < 0.999f)
		{
		Fade(1);	
		}
	}
}

void HitCheck()
{
//Shoot Ray

ray.transform.position = cam.transform.position;
ray.transform.LookAt(flareObj);



if (Physics.Raycast(ray.transform.position, ray.transform.forward, out hit, 400, myMask))
	hitting = true;
else
	hitting = false;	
	
Debug.DrawRay(ray.transform.position, ray.transform.forward * 400, Color.red);
}

public void Fade(int which)
{
flareA = Mathf.Lerp(flareA, which, Time.deltaTime*7);
flareMat.SetColor("_TintColor", new Vector4(0.5f, 0.5f, 0.5f, flareA));
}

}
