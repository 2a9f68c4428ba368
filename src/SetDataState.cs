/*
 * Serializable data holder for game phase, ship number, levels and game speed.
 */
using UnityEngine;
using System;
[System.Serializable]
public class SetDataState {
	public int GamePhase;
	public int ShipNum;
	public int MaxLevel;
	public int Level;
	public int gameSpeed;

	public SetDataState(){

}


}
