using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public partial class VCNScript : MonoBehaviour
{
	public Texture2D[] texes;

	public Renderer wRen;

	public Renderer xRen;

	public Renderer yRen;

	public Renderer zRen;

	public Renderer zzRen;

	public VCNScript()
	{
	}

	public virtual void UpdateNumbers(int level, float bbtime)
	{
		checked
		{
			// Hundredths: 12.34 gives 1234, digits 1, 2, 3, 4; texes[10] is the separator, so
			// texes needs eleven entries.
			int num = (int)Mathf.Round(bbtime * 100);
			// Only times under 100 keep this digit within 0 to 9.
			int num2 = (int)Mathf.Floor(num / 1000);
			int num3 = (int)Mathf.Floor(num % 1000 / 100);
			int num4 = (int)Mathf.Floor(num % 100 / 10);
			int num5 = num % 10;
			wRen.material.mainTexture = texes[num2];
			xRen.material.mainTexture = texes[num3];
			yRen.material.mainTexture = texes[10];
			zRen.material.mainTexture = texes[num4];
			zzRen.material.mainTexture = texes[num5];
		}
	}

	public virtual void Main()
	{
	}
}
