/*
 * Shows a time as five digit textures: tens, ones, the texture at index 10 as a separator, tenths
 * and hundredths.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class VCNScript : MonoBehaviour
{
	public Texture2D[] texes;

	public Renderer wRen;

	public Renderer xRen;

	public Renderer yRen;

	public Renderer zRen;

	public Renderer zzRen;

	public virtual void UpdateNumbers(int level, float bbtime)
	{
		// Converted to hundredths: 12.345 s rounds to 1235, giving tens 1, ones 2, tenths 3 and
		// hundredths 5.
		int time = (int)Mathf.Round(bbtime * 100);
		int tens = (int)Mathf.Floor(time / 1000);
		int ones = (int)Mathf.Floor(time % 1000 / 100);
		int tenths = (int)Mathf.Floor(time % 100 / 10);
		int hundredths = time % 10;
		wRen.material.mainTexture = texes[tens];
		xRen.material.mainTexture = texes[ones];
		yRen.material.mainTexture = texes[10];
		zRen.material.mainTexture = texes[tenths];
		zzRen.material.mainTexture = texes[hundredths];
	}

	public virtual void Main()
	{
	}
}
