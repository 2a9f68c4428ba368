/*
 * Same jitter as PlasmaGate without a shadow plane: each physics step gives every plane a random
 * local z within ±variation and pulses its y scale.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class dc : MonoBehaviour
{
	public Transform[] planes;

	public float variation;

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
			// The y scale stays within 1 ± 0.4·variation, and Time.time·8 sets the pulse speed.
			float scaleY = 1 + (0.4f * variation * Mathf.Sin(Time.time * 8 + (0.3f + i + z)));
			Vector3 localScale = plane.localScale;
			localScale.y = scaleY;
			plane.localScale = localScale;
			i++;
		}
	}

	public virtual void Main()
	{
	}
}
