/*
 * In Awake, fetches the GUIQuadObj on this object and the MoveShip on the object named Ship,
 * storing both in public fields.
 */
using UnityEngine;

[System.Serializable]
public class gui_OnOff : MonoBehaviour {

public GUIQuadObj progScript;

public GameObject shipObj;

public MoveShip ship;

public int barLength;

public float prog;
	
void Awake () 
{	
progScript = (GUIQuadObj)GetComponent("GUIQuadObj");
shipObj = GameObject.Find("Ship");
ship = (MoveShip)shipObj.GetComponent("MoveShip");
}

void Update () 
{

}
}
