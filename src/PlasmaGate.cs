using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public partial class PlasmaGate : MonoBehaviour
{
	public Transform[] planes;

	public float variation;

	public Transform shadowPlane;

	public PlasmaGate()
	{
	}

	public virtual void FixedUpdate()
	{
		int num = 0;
		Transform val = null;
		while (num < planes.Length)
		{
			val = planes[num];
			float num2 = UnityEngine.Random.Range(-variation, variation);
			Vector3 localPosition = val.localPosition;
			localPosition.z = num2;
			val.localPosition = localPosition;
			// Scale y swings around 1 by 0.4*variation; index and random z offset each plane's
			// phase.
			float num3 = 1 + (0.4f * variation * Mathf.Sin(Time.time * 8 + (0.3f + num + num2)));
			Vector3 localScale = val.localScale;
			localScale.y = num3;
			val.localScale = localScale;
			// Only the second plane drives the shadow's height, so shadowPlane must be assigned
			// whenever planes holds two or more.
			if (num == 1)
			{
				Vector3 shadowScale = shadowPlane.localScale;
				shadowScale.y = num3;
				shadowPlane.localScale = shadowScale;
			}
			num++;
		}
	}

	public virtual void Main()
	{
	}
}
