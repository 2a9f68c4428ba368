using UnityEngine;
using System.Collections;

public partial class CustomizeGUI : MonoBehaviour
{
	/// <summary>
	/// Coroutine that opens the customise menu. It clears selectable first so input stays blocked
	/// while the panels move, and waits 0.3 s unless the previous state was zoom.
	/// </summary>
	IEnumerator customizeButton()
	{
		selectable = false;
		// oldState here still holds the value from the last transition; it is overwritten at 21.
		if(oldState != "zoom")
		{
			yield return new WaitForSeconds(0.3f);
		}
		moveTime = Time.time;
		moveTime2 = Time.time;
		customizeButtonTar = new Vector3(0, 0.523f, 3);
		sliderMat.SetColor("_Emission", new Vector4(0.5f,0.5f,0.5f,1));
		// From here on oldState is the state we came from, which the checks at 42 and 92 read.
		oldState = menuState;
		menuState = "cusMenu";
		if(gamePhase < 2)
		{
			// aspectMult is clamped to 1..2, so for example 1.5 gives x = -2.7.
			cusArtifactInfoTar = new Vector3(-1.8f * Mathf.Clamp(aspectMult,1,2), 0.19f, 14);
			// Parks the panel at y 100, out of view, for every ship except 10.
			if(shipNum != 10)
				cusArtifactInfo.transform.localPosition = new Vector3(-1.8f * Mathf.Clamp(aspectMult,1,2), 100, 14);
		}
		levelSelectTar = new Vector3(0, 0, -10);
		
		mainMenuObjTar = new Vector3(0, -0.55f, -1);
		
		
		
		patColorMenu();
		
		patSubGo = true;
		
		tarPatternSelector = -10*Mathf.Clamp(aspectMult,1,2);
		tarPatColorSwitcher = -8*Mathf.Clamp(aspectMult,1,2);
		
		// From levelSelect or zoom the parts snap straight to their targets instead of animating
		// from where they were.
		if(oldState != "levelSelect" && oldState != "zoom")
		{	
			tarBase = new Vector3(-0.3f, 3.5f, 15);
			tarBaseScale = new Vector3(3, 1, 4);
			
			tarBoosters = new Vector3(0.3f, 3.5f, 15);
			tarBoostersScale = new Vector3(3, 1, 4);
			
			tarPattern = new Vector3(0.045f, 3.5f, 14);
			tarPatternScale = new Vector3(3.39f, 1, 3.39f);
		}
		
		else
		{
			@base.transform.localPosition = new Vector3(-2.7f, 4, 15);
			boosters.transform.localPosition = new Vector3(2.7f, 4, 15);
			pattern.transform.localPosition = new Vector3(0, 4, 15);
			tarBase = new Vector3(-2.7f, 4, 15);
			tarBoosters = new Vector3(2.7f, 4, 15);
			tarPattern = new Vector3(0, 4, 15);
		}

		var tarMenuTabY = 3.5f;
		var menuTabTar = menuTab.transform.localPosition;
		menuTabTar.y = tarMenuTabY;
		menuTab.transform.localPosition = menuTabTar;
		
		tarMenuTabColor = new Vector4(0, 0, 0, 1);
		
		tarRGBboost = 9*Mathf.Clamp(aspectMult,1,2);
		tarRBase = -17*Mathf.Clamp(aspectMult,1,2);
		tarGBase = -13*Mathf.Clamp(aspectMult,1,2);
		tarBBase = -9*Mathf.Clamp(aspectMult,1,2);
		
		tarRPat = 17*Mathf.Clamp(aspectMult,1,2);
		tarGPat = 13*Mathf.Clamp(aspectMult,1,2);
		tarBPat = 9*Mathf.Clamp(aspectMult,1,2);
		
		tarX = new Vector3(-1.26f,-1.8f,14);
		tarV = new Vector3(1.26f,-1.8f,14);
		tarSelectL = new Vector3(-3.6f,0.18f,14);
		tarSelectR = new Vector3(3.6f,0.18f,14);
		
		tarCam = new Vector3(0, -8.8f, -6.6f);
		tarCamRo = Quaternion.Euler(28, 0, 0);
		
		optionsXTar = new Vector3(-0.957f * Mathf.Clamp(aspectMult,1,2)+0.25f,-0.527f,3);
		optionsVTar = new Vector3(0.957f * Mathf.Clamp(aspectMult,1,2)-0.25f,-0.527f,3);
		roButtonTar = new Vector3(0,-0.527f,3);

		if(oldState == "base" || oldState == "pat" || oldState == "booster")
		{
			var tarGo = 0;
			var roButtonTarget = roButton.transform.localPosition;
			roButtonTarget.x = tarGo;
			roButton.transform.localPosition = roButtonTarget;
		}
		
		// go is set only after every target is assigned.
		go = true;
		patSubGo = true;
		yield return null;
	}
}
