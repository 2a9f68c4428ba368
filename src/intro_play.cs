/*
 * Plays a frame-sequence intro: Initiate shows the intro camera and starts the clock, and
 * FixedUpdate picks the atlas frame from elapsed time at 24 frames per second. At frame 69 it
 * fades the card in, then drops this object to y -2; fadeOff, when set, fades the card out.
 */
using UnityEngine;

[System.Serializable]
public class intro_play : MonoBehaviour 
{
public bool go;
public textureAtlas_Pix introAtlas;
public intro_fadeCard introFade;
public int frame;
public float startTime;
public bool fadeOn = false;
public bool fadeOff = false;
public GameObject introCam;

void Start()
{
}

void FixedUpdate()
{
if(go)
	{
	// The frame shown here is the one computed on the previous step, so display lags the clock by
	// one physics step.
	introAtlas.UpdateNumbers(frame);
	frame = (int)((Time.time-startTime)*24);
	if(frame == 69) 
		{
		go = false;
		fadeOn = true;
		}
	}
}

void Update () 
{
if(fadeOn) 
	{
	if(introFade.color.a < 1) introFade.FadeOn();
	else 
		{
		Vector3 pos = gameObject.transform.position;
		pos.y = -2;
		gameObject.transform.position = pos;
		fadeOn = false;
		}
	}
if(fadeOff) 
	{
	if(introFade.color.a > 0) introFade.FadeOff();
	else fadeOff = false;
	}
}

public void Initiate()
{
introCam.active = true;	
go = true;
startTime = Time.time;
}

public void KillCam()
{
introCam.active = false;	
}

}
