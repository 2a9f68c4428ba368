using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public partial class dc : MonoBehaviour
{
	public Transform[] planes;

	public float variation;

	public dc()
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
			// Scale y swings around 1 by 0.4*variation, so variation 0.5 gives 0.8 to 1.2; index
			// and jitter offset the phase.
			float num3 = 1 + (0.4f * variation * Mathf.Sin(Time.time * 8 + (0.3f + num + num2)));
			Vector3 localScale = val.localScale;
			localScale.y = num3;
			val.localScale = localScale;
			num++;
		}
	}

	public virtual void Main()
	{
	}
}
