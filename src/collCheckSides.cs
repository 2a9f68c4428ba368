/*
 * While anything stays in this trigger, adds twice the frame time to the ship's left or right
 * collision counter.
 */
using UnityEngine;

[System.Serializable]
public class collCheckSides : MonoBehaviour {

public int which; // -1 is left, 1 is right

public MoveShip ship;

void OnTriggerStay()
{
	if(which == -1) ship.collLeft+=Time.deltaTime*2;
	else if(which == 1) ship.collRight+=Time.deltaTime*2;
}

}
