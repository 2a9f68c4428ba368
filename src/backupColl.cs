using System;
using UnityEngine;

[Serializable]
public class backupColl : MonoBehaviour
{
	public virtual void Update()
	{
	}
}
