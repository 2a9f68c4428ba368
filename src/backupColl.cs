/*
 * Defines only empty Update and Main methods, so it does nothing to its object.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class backupColl : MonoBehaviour
{
	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
