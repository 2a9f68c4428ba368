using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public partial class ThumbScript : MonoBehaviour
{
	public int texNum;

	public ThumbScript()
	{
	}

	public virtual void Main()
	{
	}
}
