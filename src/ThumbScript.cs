using System;
using UnityEngine;

[Serializable]
public class ThumbScript : MonoBehaviour
{
	public int texNum;
}
