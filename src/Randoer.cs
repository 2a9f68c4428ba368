/*
 * On start, offsets the object by a random integer per axis, from -range to +range, multiplied by
 * xBy.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class Randoer : MonoBehaviour
{
	public int xRange;

	public int yRange;

	public int zRange;

	public int xBy = 2;

	public virtual void Start()
	{
		// Integer Range excludes the maximum, hence the +1.
		int x = UnityEngine.Random.Range(-xRange, xRange + 1);
		int y = UnityEngine.Random.Range(-yRange, yRange + 1);
		int z = UnityEngine.Random.Range(-zRange, zRange + 1);
		transform.position += new Vector3(x * xBy, y * xBy, z * xBy);
	}

	public virtual void Main()
	{
	}
}
