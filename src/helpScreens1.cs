/*
 * Shows a sequence of full-screen help images and, after the last one, a loading image while level
 * 1 loads. TapDelay enables a tap prompt 2.5 seconds after each screen appears; only while the
 * prompt shows does Update poll touches and clicks, and Continue either advances num or starts
 * loading.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class helpScreens1 : MonoBehaviour 
{
public Texture2D[] helpScreen;
public int num;
public bool displayTap;
public Texture2D tapToContinue;

private float alpha;
private float alphaCnt = 0.2f;

public Texture2D loadingScreen;
public bool loading;

void OnGUI()
{
if(!loading)
	{
	Color guiColor = GUI.color;
	guiColor.a = 1;
	GUI.color = guiColor;
	GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), helpScreen[num]);

	if(displayTap)
		{
		alpha+=alphaCnt*Time.deltaTime;
		guiColor = GUI.color;
		guiColor.a = alpha;
		GUI.color = guiColor;
		GUI.DrawTexture(new Rect(Screen.width/2-128,280,256,23), tapToContinue);
	   // Alpha moves at 0.2 per second and reverses once it leaves 0..1, so the prompt pulses;
	   // from 0 it reaches full opacity after about five seconds.
	   if(alpha <= 0 || alpha >= 1) alphaCnt = alphaCnt*-1;
		}
	}

else GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), loadingScreen);
}

void Start()
{
StartCoroutine(TapDelay());
}

void Update () 
{
if(displayTap) GetInput();
}

void GetInput()
{
for (var i = 0; i < Input.touchCount; ++i) 
	{
    if (Input.GetTouch(i).phase == TouchPhase.Began)
	StartCoroutine(Continue());
	}
	
if(Input.GetMouseButtonDown(0)) StartCoroutine(Continue());
}

IEnumerator Continue()
{
// A touch also raises the mouse, and touches can begin together: only the first moves on.
if(!displayTap) yield break;
alpha = 0;
alphaCnt = 0.2f;
displayTap = false;

// num runs 0, 1, 2, so helpScreen needs at least three textures.
if(num < 2)
	{
	num++;
	StartCoroutine(TapDelay());
	}
else
	{
	loading = true;
	yield return new WaitForSeconds (0.2f);
	Application.LoadLevel(1);
	}
}

IEnumerator TapDelay()
{
yield return new WaitForSeconds (2.5f);
displayTap = true;
}

void Loading()
{
}
}
