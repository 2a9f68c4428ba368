/*
 * Sets a named colour property on this object's renderer material.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class artifactColor : MonoBehaviour
{
	public Material artMat;

	public string channel;

	public virtual void colorBurst(Color artColor, string channel)
	{
		// Uses the channel parameter, not the field.
		gameObject.renderer.material.SetColor(channel, artColor);
	}

	public virtual void Main()
	{
	}
}
