/*
 * Holds one inspector integer, gatePhase, with no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class warpGateScript : MonoBehaviour
{
	public int gatePhase;
}
