/*
 * Holds one inspector flag, cardGo, with no behaviour of its own.
 */
using UnityEngine;

[System.Serializable]
public class CardAnim : MonoBehaviour
{
	public bool cardGo;
}
