/*
 * While loadOn is set, draws loadingScreen over the whole screen on every GUI call.
 */
using UnityEngine;

[System.Serializable]
public class LoadingScript : MonoBehaviour
{
	public bool loadOn;
	public Texture2D loadingScreen;
	
	public virtual void OnGUI()
	{
		if (loadOn)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),loadingScreen);
		}
	}
}
