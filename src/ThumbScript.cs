/*
 * Holds only an inspector-set integer, texNum, and has no behaviour of its own.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class ThumbScript : MonoBehaviour
{
	public int texNum;

	public virtual void Main()
	{
	}
}
