/*
 * Drives the main-menu, options, intro and level-select screens, and starts level and cinematic
 * loads. Each state change stores the old state in oldState, sets the menuState string, resets
 * moveTime and moveTime2 to Time.time, and writes target fields (the ...Tar and tar... members) in
 * place of moving objects directly. Some branches and all of startPos0 also set transforms at
 * once. The load coroutines turn off selection, wait, save the chosen level to PlayerPrefs, call
 * saveData, force a collection and then chain into loading or loadingCin. The level-select
 * refreshers walk ten slots per world and read per-level PlayerPrefs keys built from worldNum * 10
 * + slot.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class CustomizeGUI : MonoBehaviour {
	
	/// <summary>
	/// Sets the "loading" targets and state, then stores the level and hands off to loading() after
	/// waiting 1 s and then 0.5 s. selectable stays false for the whole sequence and is not
	/// restored here.
	/// </summary>
	public virtual IEnumerator loadLevel(){
		oldState = menuState;
		
		customizeButtonTar = new Vector3(0, 1, 3);
		
		// Both timers are reset to the current time at each state change in this file, so the new
		// targets start from a fresh time stamp.
		moveTime = Time.time;
		moveTime2 = Time.time;
		
		tarSelectL = new Vector3(-6.2f, 0.18f, 14);
		tarSelectR = new Vector3(6.2f,  0.18f, 14);
		
		tarCam = new Vector3(0, -12.9f, 0.3f);
		tarCamRo = Quaternion.Euler(16, 0, 0);
		
		optionsXTar = new Vector3(-0.78f, -1, 3);
		optionsVTar = new Vector3(0.78f, -1, 3);
		
		roButtonTar = new Vector3(0, -1, 3);
		
		go = true;
		patSubGo = true;
		
		menuState = "loading";
		// The start sound plays only when sfx is nonzero.
		if(sfx != 0)
			audio.PlayOneShot(startSound);
		
		// Turning selectable off makes selection() ignore hits while the load is pending.
		selectable = false;
		
		yield return new WaitForSeconds(1);
		
		// The level number packs world and slot, e.g. worldNum 2 and selectedLevel 3 store 23.
		// This only stays unique per world while selectedLevel is 0–9.
		PlayerPrefs.SetInt("Level", worldNum * 10 + selectedLevel);
		
		saveData();
		
		System.GC.Collect();

		yield return new WaitForSeconds(0.5f);
		
		StartCoroutine(loading());
	}
	
	/// <summary>
	/// Runs the same save sequence as loadLevel but changes no state, targets or sound, uses a
	/// shorter second wait (0.3 s) and passes which on to loadingCin.
	/// </summary>
	public virtual IEnumerator loadCin(int which){
		selectable = false;
		
		yield return new WaitForSeconds(1);
		
		PlayerPrefs.SetInt("Level", worldNum * 10 + selectedLevel);
		
		saveData();
		
		System.GC.Collect();
		
		yield return new WaitForSeconds(0.3f);
		
		StartCoroutine(loadingCin(which));
	}
	
	/// <summary>
	/// Depends on hit and hitname being set before the call. It moves the highlight onto the hit
	/// object and records its name in selected, but only while selectable is true.
	/// </summary>
	public virtual void selection(){
		if(selectable){
			selectionSubObj.renderer.material.SetColor("_TintColor", new Vector4(0, 0.35f, 0.55f, 0.5f));
			selectionObj.transform.position = hit.transform.position;
			selectionOn = true;
			selected = hitname;
		}
	}
	
	/// <summary>
	/// Highlights the given object whether or not selectable is set. It also sets the highlight
	/// scale to 2.6×2.3, which selection() never does, so later selections keep this scale.
	/// </summary>
	public virtual void falseSelection(GameObject which){
		selectionSubObj.renderer.material.SetColor("_TintColor", new Vector4(0, 0.35f, 0.55f, 0.5f));
		selectionObj.transform.position = which.transform.position;
		selectionOn = true;
		selected = which.transform.name;
		selectionObj.transform.localScale = new Vector3(2.6f, 2.3f, 1);
	}
	
	public virtual void deselection(){
		// Hides the highlight only in the "levelSelect" state when hitname is not "V", by zeroing
		// the tint and parking the highlight at y 100. selected is left unchanged.
		if(menuState == "levelSelect" && hitname != "V"){
			selectionSubObj.renderer.material.SetColor("_TintColor", new Vector4(0, 0, 0, 0));
			selectionObj.transform.position = new Vector3(0, 100, 0);
			selectionOn = false;
		}
	}
	
	public virtual IEnumerator levelSelectNumbers(){
		// The zero-length wait still yields once, so the layout runs on a later frame than the one
		// that started the coroutine.
		yield return new WaitForSeconds(0.0f);

		// i is a class field rather than a local, so each loop in this file reuses the same
		// counter.
		for(i = 0; i < 10; i++){
			// The key looks like "Level23Time" for world 2, slot 3. A missing key reads as 0.
			float time = PlayerPrefs.GetFloat( "Level" + (worldNum * 10 + i) + "Time", 0);
			
			LSNScript1 lso = lsn[i].GetComponent<LSNScript1>();
			
			// A slot is laid out unless its stored time equals 99.99. The slot whose level number
			// equals maxLevel is always laid out. Since a missing time reads 0, an unsaved level
			// counts as shown.
			if(time != 99.99f || worldNum * 10 + i == maxLevel){
				// i / 5 is integer division, so slots 0–4 form column 0 and slots 5–9 form column
				// 1. Row spacing is -0.56 on z. Example: i 7 with aspectMult 1.1 gives scale 1.15,
				// x = -2.7 × 1.15 - 0.3 = -3.405 and z = 2 × -0.56 = -1.12.
				levelBox[i].transform.localPosition = new Vector3(i / 5 * -2.7f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f) - 0.3f, 0, i % 5 * -0.56f);
				
				Vector3 lstPos = lst[i].transform.localPosition;
				lstPos.z = i % 5 * -0.56f;
				lst[i].transform.localPosition = lstPos;
				Vector3 lsnPos = lsn[i].transform.localPosition;
				lsnPos.z = i % 5 * -0.56f;
				lsn[i].transform.localPosition = lsnPos;
				lso.printOutput = true;
			} else {
				lso.printOutput = false;
			}
		}
	}

	/// <summary>
	/// Stacks the first tutorialState boxes in one column at x 0.028 and the first cinemaState
	/// boxes from index 5 at x -2.972. Both counts are used as given.
	/// </summary>
	public virtual void RunTutorialUpdate(){
		for(i = 0; i < tutorialState; i++){
			// The box z uses i × -0.56 while its label uses i % 5 × -0.56. The two agree only for
			// i below 5.
			levelBox[i].transform.localPosition = new Vector3(0.028f, 0, i * -0.56f);
			
			Vector3 lstPos = lst[i].transform.localPosition;
			lstPos.z = i % 5 * -0.56f;
			lst[i].transform.localPosition = lstPos;
		}
		for(i = 0; i < cinemaState; i++){
			levelBox[i+5].transform.localPosition = new Vector3(-2.972f, 0, i * -0.56f);
			
			Vector3 lscPos = lsc[i].transform.localPosition;
			lscPos.z = i % 5 * -0.56f;
			lsc[i].transform.localPosition = lscPos;
		}
	}
	
	/// <summary>
	/// Matches levelSelectNumbers, but with a fixed column spacing of -3 and no -0.3 offset. It
	/// also positions each slot's pantherHead and calls UpdateNumbers on all ten slots, shown or
	/// hidden.
	/// </summary>
	public virtual void RunNumberUpdate(){
		for(i = 0; i < 10; i++){
			LSNScript1 lso = lsn[i].GetComponent<LSNScript1>();
			float time = PlayerPrefs.GetFloat( "Level" + (worldNum * 10 + i) + "Time", 0);
			// Only a flag of exactly 1 gives z 0. A flag of 0, or a missing key, gives |0 - 1| ×
			// -1000 = -1000, and a flag of 2 also gives -1000.
			int panther = Mathf.Abs(PlayerPrefs.GetInt( "Level" + (worldNum * 10 + i) + "PantherFlag", 0) - 1) * -1000;
			Vector3 headPos = lso.pantherHead.localPosition;
			headPos.z = panther;
			lso.pantherHead.localPosition = headPos;
			if(time != 99.99f || worldNum * 10 + i == maxLevel){
				// i / 5 * -3 is integer arithmetic before the float conversion, e.g. i 6 gives x
				// -3 and z -0.56.
				levelBox[i].transform.localPosition = new Vector3(i / 5 * -3, 0, i % 5 * -0.56f);
				
				Vector3 lstPos = lst[i].transform.localPosition;
				lstPos.z = i % 5 * -0.56f;
				lst[i].transform.localPosition = lstPos;
				Vector3 lsnPos = lsn[i].transform.localPosition;
				lsnPos.z = i % 5 * -0.56f;
				lsn[i].transform.localPosition = lsnPos;
				lso.printOutput = true;
			} else {
				lso.printOutput = false;
			}
			
			// The level number and stored time go to the slot even when printOutput was just
			// cleared.
			lso.UpdateNumbers(worldNum * 10 + i, time);
		}
	}
	
	/// <summary>
	/// Lays out the art slots like the number slots, feeding each slot its stored ArtCount, and
	/// records in minArtLevel the first slot below 111.
	/// </summary>
	public virtual void RunArtUpdate(){
		for(i = 0; i < 10; i++){
			LSAScript1 lso = lsa[i].GetComponent<LSAScript1>();
			float time = PlayerPrefs.GetFloat( "Level" + (worldNum * 10 + i) + "Time", 0);
			int artCount = PlayerPrefs.GetInt("Level" + (worldNum * 10 + i) + "ArtCount", 0);
		
			// While minArtLevel[worldNum] still holds 99, the first slot in index order with an
			// art count below 111 is stored. Example: counts 111, 111, 50 store 2. The value is
			// the slot index 0–9, not the full level number, and this method never resets it to
			// 99.
			if(minArtLevel[worldNum] == 99 && artCount < 111){
				minArtLevel[worldNum] = i;
			}
				
			if(time != 99.99f || worldNum * 10 + i == maxLevel){
				levelBox[i].transform.localPosition = new Vector3(i / 5 * -3, 0, i % 5 * -0.56f);
				
				Vector3 lsaPos = lsa[i].transform.localPosition;
				lsaPos.z = i % 5 * -0.56f;
				lsa[i].transform.localPosition = lsaPos;
				lso.printOutput = true;
			} else {
				lso.printOutput = false;
			}
			
			lso.UpdateNumbers(worldNum * 10 + i, artCount);
		}
	}
	
	/// <summary>
	/// Hides the logo and title by zeroing their alpha. It places mainMenuObj, roButton and
	/// levelSelectObj exactly on their new targets so they do not travel, then starts
	/// introAnimation after all targets are written.
	/// </summary>
	public virtual void intro(){
		moveTime = Time.time;
		moveTime2 = Time.time;
		levelSelectOn = false;
		
		Color logoColor = logoMat.color;
		logoColor.a = 0;
		logoMat.color = logoColor;
		Color titleColor = titleScreenMat.color;
		titleColor.a = 0;
		titleScreenMat.color = titleColor;

		oldState = menuState;
		menuState = "intro";

		mainMenuObj.transform.localPosition = new Vector3(0, -0.55f, -1);
		mainMenuObjTar = new Vector3(0, -0.55f, -1);
		
		patColorMenu();
		patSubGo = true;
		
		
		roButton.transform.localPosition = new Vector3(0, -1, 3);
		roButtonTar = new Vector3(0, -1, 3);
		
		// The shared scale is Mathf.Clamp(aspectMult + 0.05, 1, 1.3). For example, aspectMult 1.5
		// gives 1.3, so -10 becomes -13, and aspectMult 0.8 gives 1.
		tarPatternSelector = -10 * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
		tarPatColorSwitcher = -8 * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
		
		tarBase = new Vector3(-2.7f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f), 4, 14);
		tarBoosters = new Vector3(2.7f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f), 4, 14);
		tarPattern = new Vector3(0, 4, 14);
		tarMenuTabY = 4;
		tarMenuTabColor = new Vector4(0, 0, 0, 1);
		
		// Unlike mainMenu and startPos0, this RGB boost target is not scaled by the aspect factor.
		tarRGBboost = 9;
		
		tarRBase = -13 * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);;
		tarGBase = -8.9f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
		tarBBase = -9 * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
		
		tarRPat = 13 * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
		tarGPat = 8.9f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
		tarBPat = 9 * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
		
		tarSelectL = new Vector3(-6.2f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f), 0.18f, 14);
		tarSelectR = new Vector3( 6.2f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f), 0.18f, 14);
		
		tarCam = new Vector3(0, -6.3f, -245.5f);
		tarCamRo = Quaternion.Euler(27, 0, 0);
		
		levelSelectObj.transform.localPosition = new Vector3(160, 0, 40);
		levelSelectTar = new Vector3(160, 0, 40);

		introAnimation.Initiate();
	}
	
	/// <summary>
	/// Only switches the state and timers. No targets change.
	/// </summary>
	public virtual void introTrans(){
		moveTime = Time.time;
		moveTime2 = Time.time;
		oldState = menuState;
		menuState = "introTrans";
	}
	
	/// <summary>
	/// Waits 0.3 s with selection off before switching to "options". These targets use
	/// Mathf.Clamp(aspectMult, 1, 2) rather than the menu's +0.05 and 1.3 range, e.g. aspectMult
	/// 1.5 puts playButtonTar at x -3.75.
	/// </summary>
	public virtual IEnumerator options(){
		selectable = false;
		
		yield return new WaitForSeconds(0.3f);
		moveTime = Time.time;
		moveTime2 = Time.time;
		
		oldState = menuState;
		
		menuState = "options";
		
		playButtonTar = new Vector3(-2.5f * Mathf.Clamp(aspectMult, 1, 2), 3.2f, .52f);
		optionsButtonTar = new Vector3(-1.5f * Mathf.Clamp(aspectMult, 1, 2), 3.2f, 0.286f);
		
		speedButtonTar = new Vector3(-0.019f, 3.2f, .64f);
		sfxButtonTar = new Vector3(-0.085f, 3.2f, .46f);
		musicButtonTar = new Vector3(0.02f, 3.2f, .28f);
		clearDataButtonTar = new Vector3(0.22f, 3.2f, .10f);
		areYouSureTar = new Vector3(4.4f, 3.2f, 0.4f);
		secretButtonTar = new Vector3(0.71f, 3.2f, 0.9f);
		
		optionsVTar = new Vector3(0.957f * Mathf.Clamp(aspectMult, 1, 2) - 0.25f, -1, 3);
		optionsXTar = new Vector3(-0.957f * Mathf.Clamp(aspectMult, 1, 2) + 0.25f, -0.527f, 3);
		
		go = true;
	}
	
	/// <summary>
	/// Switches to "options2". It brings areYouSure to x 0 and pushes the option buttons left by
	/// multiples of the same 1–2 clamped aspect scale.
	/// </summary>
	public virtual IEnumerator clearDataConfirm(){
		selectable = false;
		
		yield return new WaitForSeconds(0.3f);
		moveTime = Time.time;
		moveTime2 = Time.time;
		
		oldState = menuState;
		
		menuState = "options2";
		
		playButtonTar = new Vector3(-1.7f * Mathf.Clamp(aspectMult, 1, 2), 3.2f, .52f);
		optionsButtonTar = new Vector3(-1.7f * Mathf.Clamp(aspectMult, 1, 2), 3.2f, 0.286f);
		
		areYouSureTar = new Vector3(0, 3.2f, 0.4f);

		speedButtonTar = new Vector3(-4 * Mathf.Clamp(aspectMult, 1, 2), 3.2f, .64f);
		sfxButtonTar = new Vector3(-3 * Mathf.Clamp(aspectMult, 1, 2), 3.2f, .574f);
		musicButtonTar = new Vector3(-2.5f * Mathf.Clamp(aspectMult, 1, 2), 3.2f, .356f);
		clearDataButtonTar = new Vector3(-1.7f * Mathf.Clamp(aspectMult, 1, 2), 3.2f, .138f);
		
		secretButtonTar = new Vector3(0.62f, 3.2f, 1);
		
		optionsVTar = new Vector3(0.957f * Mathf.Clamp(aspectMult, 1, 2) - 0.25f, -1, 3);
		optionsXTar = new Vector3(-0.957f * Mathf.Clamp(aspectMult, 1, 2) + 0.25f, -1, 3);
		
		go = true;
	}
	
	/// <summary>
	/// oldState must be captured before the checks below, because both the button branch and the
	/// level-select target depend on the state being left.
	/// </summary>
	public virtual void mainMenu(){
		selectionOn = false;
		

		cusArtifactInfo.transform.localPosition = new Vector3(-1.8f, 100, 14);
		
		levelSelectOn = false;
		
		
		moveTime = Time.time;
		moveTime2 = Time.time;
		
		oldState = menuState;
		
		menuState = "mainMenu";
		
		customizeButtonTar = new Vector3(0, 1, 3);
		
		playButtonTar = new Vector3(0, 3.2f, .52f);
		optionsButtonTar = new Vector3(0, 3.2f, 0.286f);
		
		// Coming from "options", the side buttons get targets to slide back right. From any other
		// state, their x is set at once and the play and options buttons are placed directly.
		// secretButtonTar is updated only in the "options" branch.
		if(oldState == "options"){
			speedButtonTar = new Vector3(3.2f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f), 3.2f, .64f);
			sfxButtonTar = new Vector3(2.7f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f), 3.2f, .574f);
			musicButtonTar = new Vector3(2.2f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f), 3.2f, .356f);
			clearDataButtonTar = new Vector3(1.7f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f), 3.2f, .138f);
			secretButtonTar = new Vector3(1.7f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f), 3.2f, 1);
		} else {
			
			playButton.transform.localPosition = new Vector3(0, 3.2f, .52f);
			optionsButton.transform.localPosition = new Vector3(0, 3.2f, 0.286f);
			
			Vector3 speedPos = speedButton.transform.localPosition;
			speedPos.x = 1.7f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
			speedButton.transform.localPosition = speedPos;
			Vector3 sfxPos = sfxButton.transform.localPosition;
			sfxPos.x = 1.7f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
			sfxButton.transform.localPosition = sfxPos;
			Vector3 musicPos = musicButton.transform.localPosition;
			musicPos.x = 1.7f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
			musicButton.transform.localPosition = musicPos;
			Vector3 clearDataPos = clearDataButton.transform.localPosition;
			clearDataPos.x = 1.7f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
			clearDataButton.transform.localPosition = clearDataPos;
		}

		
		roButton.transform.localPosition = new Vector3(0, -1, 3);
		roButtonTar = new Vector3(0, -1, 3);
		
		optionsXTar = new Vector3(-0.957f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f) + 0.25f, -1, 3);
		optionsVTar = new Vector3(0.957f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f) - 0.25f, -1, 3);

		// The main-menu z of 6.2 differs from intro's -1, so entering the menu moves mainMenuObj
		// forward.
		mainMenuObjTar = new Vector3(0, -0.55f, 6.2f);
		
		patColorMenu();
		patSubGo = true;
		
		tarPatternSelector = -10 * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
		tarPatColorSwitcher = -8 * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
		
		tarBase = new Vector3(-2.7f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f), 4, 14);
		tarBoosters = new Vector3(2.7f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f), 4, 14);
		tarPattern = new Vector3(0, 4, 14);
		tarMenuTabY = 4;
		tarMenuTabColor = new Vector4(0, 0, 0, 1);
		
		tarRGBboost = 9 * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
		
		tarRBase = -13 * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
		tarGBase = -8.9f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
		tarBBase = -9 * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
		
		tarRPat = 13 * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
		tarGPat = 8.9f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
		tarBPat = 9 * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
		
		tarX = new Vector3(-1.26f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f), -4, 14);
		tarV = new Vector3(1.26f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f), -4, 14);
		
		tarSelectL = new Vector3(-6.2f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f), 0.18f, 14);
		tarSelectR = new Vector3( 6.2f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f), 0.18f, 14);
		
		tarCam = new Vector3(0, -6.3f, -245.5f);
		tarCamRo = Quaternion.Euler(27, 0, 0);
		
		// Leaving level select aims levelSelectObj at x 0. Every other source sends it to x 160.
		if(oldState == "levelSelect")
			levelSelectTar = new Vector3(0, 0, 40);
		else
			levelSelectTar = new Vector3(160, 0, 40);
		
		go = true;
	}
	
	/// <summary>
	/// Sets targets and, for most objects, the matching transforms, so the menu starts without
	/// travelling. For patternSelector, pattern and the R/G/B bars the placed x differs from the
	/// target x, e.g. rBase placed at -17 × scale with target -13 × scale. menuState, oldState, the
	/// timers and go are left untouched.
	/// </summary>
	public virtual void startPos0(){
			mainMenuObjTar = new Vector3(0, -0.55f, -1);
			
			Color titleColor = titleScreenMat.color;
			titleColor.a = 0;
			titleScreenMat.color = titleColor;
			
			tarPatternSelector = -10 * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
			tarPatColorSwitcher = -8 * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
			
			tarBase = new Vector3(-2.7f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f), 4, 14);
			tarBoosters = new Vector3(2.7f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f), 4, 14);
			tarPattern = new Vector3(0, 4, 14);
			tarMenuTabY = 4;
			tarMenuTabColor = new Vector4(0, 0, 0, 1);
			
			tarRGBboost = 9 * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
			
			tarRBase = -13 * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);;
			tarGBase = -8.9f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
			tarBBase = -9 * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
			
			tarRPat = 13 * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
			tarGPat = 8.9f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
			tarBPat = 9 * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
			
			tarSelectL = new Vector3(-6.2f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f), 0.18f, 14);
			tarSelectR = new Vector3( 6.2f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f), 0.18f, 14);
			
			tarCam = new Vector3(0, -6.3f, -245.5f);
			tarCamRo = Quaternion.Euler(27, 0, 0);
			
			levelSelectTar = new Vector3(160, 0, 40);
			
			
			roButton.transform.localPosition = new Vector3(0, -1, 3);
			roButtonTar = new Vector3(0, -1, 3);
			
			cusArtifactInfo.transform.localPosition = new Vector3(-1.8f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f), 100, 14);
			
			levelSelectOn = false;
			
			optionsX.transform.localPosition = new Vector3(-0.957f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f) + 0.25f, -1, 3);
			optionsV.transform.localPosition = new Vector3( 0.957f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f) - 0.25f, -1, 3);
			
			
			mainMenuObj.transform.localPosition = new Vector3(0, -0.55f, -1);
			
			Vector3 selectorPos = patternSelector.transform.localPosition;
			selectorPos.x = -5 * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
			patternSelector.transform.localPosition = selectorPos;
			Vector3 switcherPos = patColorSwitcher.transform.localPosition;
			switcherPos.x = -8 * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
			patColorSwitcher.transform.localPosition = switcherPos;

			customizeButton.transform.localPosition = new Vector3(0, 1, 3);
			
			@base.transform.localPosition = new Vector3(-2.7f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f), 4, 14);
			boosters.transform.localPosition = new Vector3(2.7f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f), 4, 14);
			pattern.transform.localPosition = new Vector3(-0.5f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f), 4,14);
			
			Vector3 menuTabPos = menuTab.transform.localPosition;
			menuTabPos.y = 4;
			menuTab.transform.localPosition = menuTabPos;
			
			
			playButton.transform.localPosition = new Vector3(0, 3.2f, .52f);
			optionsButton.transform.localPosition = new Vector3(0, 3.2f, 0.286f);
			
			Vector3 clearDataPos = clearDataButton.transform.localPosition;
			clearDataPos.x = -1.7f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
			clearDataButton.transform.localPosition = clearDataPos;
		
			customizeButtonTar = new Vector3(0, 1, 3);
			
			
			Vector3 rgbBoostPos = rgbBoost.transform.localPosition;
			rgbBoostPos.x = 9 * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
			rgbBoost.transform.localPosition = rgbBoostPos;
			
			Vector3 rBasePos = rBase.transform.localPosition;
			rBasePos.x = -17 * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
			rBase.transform.localPosition = rBasePos;
			Vector3 gBasePos = gBase.transform.localPosition;
			gBasePos.x = -13 * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
			gBase.transform.localPosition = gBasePos;
			Vector3 bBasePos = bBase.transform.localPosition;
			bBasePos.x = -9 * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
			bBase.transform.localPosition = bBasePos;
			
			Vector3 rPatPos = rPat.transform.localPosition;
			rPatPos.x = 17 * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
			rPat.transform.localPosition = rPatPos;
			Vector3 gPatPos = gPat.transform.localPosition;
			gPatPos.x = 13 * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
			gPat.transform.localPosition = gPatPos;
			Vector3 bPatPos = bPat.transform.localPosition;
			bPatPos.x = 9 * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f);
			bPat.transform.localPosition = bPatPos;
			
			selectL.transform.localPosition = new Vector3(-6.2f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f), 0.18f,14);
			selectR.transform.localPosition = new Vector3( 6.2f * Mathf.Clamp(aspectMult+0.05f, 1, 1.3f), 0.18f, 14);
			
			levelSelectObj.transform.localPosition = new Vector3(160, 0, 40);
			
			// The camera is placed and targeted at the same pose, so it starts at rest.
			Camera.main.transform.localPosition = new Vector3(0, -6.3f,  -245.5f);
			tarCam = new Vector3(0, -6.3f, -245.5f);
			Camera.main.transform.rotation = Quaternion.Euler(27, 0, 0);
			tarCamRo = Quaternion.Euler(27, 0, 0);
			
			// Colours are applied only after every object has been positioned.
			ApplyColors();
	}
}
