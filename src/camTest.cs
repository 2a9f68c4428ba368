/*
 * Every frame, sets the camera viewport to start halfway across the screen.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class camTest : MonoBehaviour
{
	public virtual void Update()
	{
		camera.rect = new Rect(0.5f, 0f, 1f, 1f);
	}

	public virtual void Main()
	{
	}
}
