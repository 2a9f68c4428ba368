using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public partial class backupColl : MonoBehaviour
{
	public backupColl()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
