/*
 * Holds two inspector values, collLeft and collRight, with no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class MoveShip : MonoBehaviour
{
	public float collLeft;
	public float collRight;
}
