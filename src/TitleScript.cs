/*
 * Swaps the title and title-shadow textures to the ones for a given world index.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class TitleScript : MonoBehaviour
{
	public Texture2D[] texes;

	public Texture2D[] texesShadow;

	public GameObject titlePlane;

	public GameObject titlePlaneShad;

	public virtual void updateTitle(int worldNum)
	{
		// worldNum must be a valid index into both texes and texesShadow.
		titlePlane.renderer.material.mainTexture = texes[worldNum];
		titlePlaneShad.renderer.material.mainTexture = texesShadow[worldNum];
	}

	public virtual void Main()
	{
	}
}
