using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public partial class Randoer : MonoBehaviour
{
	public int xRange;

	public int yRange;

	public int zRange;

	public int xBy;

	public Randoer()
	{
		xBy = 2;
	}

	public virtual void Start()
	{
		// The integer max is exclusive, so +1 makes it inclusive: xRange 2, xBy 2 moves x by -4 to
		// 4.
		int num = checked(UnityEngine.Random.Range(0 - xRange, xRange + 1));
		int num2 = checked(UnityEngine.Random.Range(0 - yRange, yRange + 1));
		int num3 = checked(UnityEngine.Random.Range(0 - zRange, zRange + 1));
		transform.position += checked(new Vector3(num * xBy, num2 * xBy, num3 * xBy));
	}

	public virtual void Main()
	{
	}
}
