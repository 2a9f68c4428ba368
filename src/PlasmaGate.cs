/*
 * Each physics step moves every plane to a random local z within ±variation and pulses its y
 * scale; shadowPlane copies the second plane's y scale.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class PlasmaGate : MonoBehaviour
{
	public Transform[] planes;

	public float variation;

	public Transform shadowPlane;

	public virtual void FixedUpdate()
	{
		int i = 0;
		Transform plane = null;
		while (i < planes.Length)
		{
			plane = planes[i];
			float z = UnityEngine.Random.Range(-variation, variation);
			Vector3 localPosition = plane.localPosition;
			localPosition.z = z;
			plane.localPosition = localPosition;
			// The sine keeps y scale within 1 ± 0.4·variation, e.g. 0.8 to 1.2 for variation 0.5,
			// while index and z shift each plane's phase.
			float scaleY = 1 + (0.4f * variation * Mathf.Sin(Time.time * 8 + (0.3f + i + z)));
			Vector3 localScale = plane.localScale;
			localScale.y = scaleY;
			plane.localScale = localScale;
			if (i == 1)
			{
				Vector3 shadowScale = shadowPlane.localScale;
				shadowScale.y = scaleY;
				shadowPlane.localScale = shadowScale;
			}
			i++;
		}
	}

	public virtual void Main()
	{
	}
}
