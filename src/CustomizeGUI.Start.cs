/*
 * Start runs the menu scene's startup as a coroutine: it restores time scale, adjusts width for
 * narrow screens, finds or creates the music source, and shows the loading screen for three
 * seconds while InitMenu runs. It then applies the music and sfx settings and uses gameQuit (0, 1
 * or 2) to choose between the intro, the main menu and level select. doSecretAnim moves
 * secretButton according to secretState, which other code changes, and awards Winner(1) or
 * Winner(2) when its timer ends. loadingLev saves the chosen level before loading it. levelSelect2
 * sets the level-select camera and layout targets, then starts updateLS, which hides the level
 * widgets and redraws them.
 */
using UnityEngine;
using System.Collections;

public partial class CustomizeGUI : MonoBehaviour{
	
	IEnumerator Start () {
		// WaitForSeconds runs on scaled time, so the three-second wait below would never finish if
		// a previous scene had left timeScale at 0.
		Time.timeScale = 1;
		// The "FirstTime" check only passes once clearData has written its sentinel.
		// Because clearData first waits 0.2 s, that write happens after Start has already called
		// reset and initAssets(0).
		if (PlayerPrefs.GetInt("FirstTime") != 666){
			StartCoroutine(clearData());
			PlayerPrefs.SetInt("GameSpeed",1);
		}

		calcAspectMult();
		if (aspectMult<1){
			// Only screens with aspectMult below 1 are narrowed; for example, 0.8 gives an x scale
			// of 0.36.
			float scaleX= .45f*aspectMult;
			Vector3 scale = transform.localScale;
			scale.x = scaleX;
			transform.localScale = scale;
		}

		// Instantiate names its copy with a "(Clone)" suffix, so this lookup reuses a music source
		// that already exists instead of making a second one.
		if (!GameObject.Find("MusicSource(Clone)"))
			Instantiate(Resources.Load("MusicSource"),new Vector3(0,0,0),Quaternion.identity);
		musicObj = GameObject.Find("MusicSource(Clone)");
		// Music stays off while loading and is turned back on below only if the music setting is
		// above 0.
		musicObj.audio.enabled = false;
		
		reset();
		initAssets(0);
			
		loadingScript.loadOn=true;
		
		selectionObj.transform.position = new Vector3(0,100,0);
		selectionOn=false;
		StartCoroutine(InitMenu());
		// InitMenu runs alongside this wait; the loading screen stays up for the whole three
		// seconds.
		yield return new WaitForSeconds(3);
		
		oldState = null;
		menuState=null;
		moveSpeed = 7;
		Time.timeScale = 1;
		loadingScript.loadOn=false;
		
		selectionObj.transform.position = new Vector3(0,100,0);
		selectionOn=false;
		if (music>0)
			musicObj.audio.enabled = true;
		else
			musicObj.audio.enabled = false;
		if (sfx>0)
			audio.enabled = true;
		else
			audio.enabled = false;

		// gameQuit 0 plays "intro" once, while 1 and 2 play the looping "intro loop". Any other
		// value skips all three branches, but setLights still runs.
		if (gameQuit==0&&music>0){
			musicObj.audio.clip = (AudioClip)Resources.Load("intro");
			musicObj.audio.Play();
			musicObj.audio.loop = false;
			System.GC.Collect();
		}
		
		if (gameQuit==0){
			startPos0();
			// Gives startPos0 half a second before the intro sequence begins.
			yield return new WaitForSeconds(.5f);
			intro();
			PlayerPrefs.SetInt("Quit",0);
		}
		
		if (gameQuit==1){
			if (music>0){
				musicObj.audio.clip = (AudioClip)Resources.Load("intro loop");
				musicObj.audio.Play();
				musicObj.audio.loop = true;
			}
			startPos1();
			mainMenu();
			mainMenuObj.transform.localPosition = new Vector3(0,-.55f,6.2f);
			Destroy(introObj);
			PlayerPrefs.SetInt("Quit",0);
		}
		
		if (gameQuit==2){
			if (music>0){
				musicObj.audio.clip = (AudioClip)Resources.Load("intro loop");
				musicObj.audio.Play();
				musicObj.audio.loop = true;
			}
			startPos2();
			StartCoroutine(levelSelect());
			Destroy(introObj);
			PlayerPrefs.SetInt("Quit",0);
		}
		
		setLights();
	}

	IEnumerator doSecretAnim(){
		print ("start");
		// The loop only advances secretState by itself at state 4; every other change comes from
		// outside this coroutine while it runs.
		secretState=1;
		float count=0;
		
		while(count<2f) {			
			count += Time.deltaTime;
	
			
			if (secretState == 1){
				float x = -.41f;
				Vector3 pos = secretButton.transform.localPosition;
				pos.x = x;
				secretButton.transform.localPosition = pos;
			}
			else if (secretState == 2){
				float x = .404f;
				Vector3 pos = secretButton.transform.localPosition;
				pos.x = x;
				secretButton.transform.localPosition = pos;
			}
			else if (secretState == 3){
				float x = -.27f;
				Vector3 pos = secretButton.transform.localPosition;
				pos.x = x;
				secretButton.transform.localPosition = pos;
			}
			else if (secretState == 4){
				int x = 0;
				Vector3 pos = secretButton.transform.localPosition;
				pos.x = x;
				secretButton.transform.localPosition = pos;
				// Subtracting 2 restarts the window. If state 4 is reached at count 1.5, count
				// becomes -0.5, so the loop lasts 2.5 more seconds, now in state 5.
				count-=2;
				secretState++;
			}
			else if (secretState == 5){
				int x = 0;
				Vector3 pos = secretButton.transform.localPosition;
				pos.x = x;
				secretButton.transform.localPosition = pos;
			}
			else if (secretState == 6){
				float x = -.41f;
				Vector3 pos = secretButton.transform.localPosition;
				pos.x = x;
				secretButton.transform.localPosition = pos;
			}
			else if (secretState == 7){
				float x = .71f;
				Vector3 pos = secretButton.transform.localPosition;
				pos.x = x;
				secretButton.transform.localPosition = pos;
			}
			
			yield return null;
		}
		// The result depends on the state when time runs out: state 3 gives Winner(1), state 8
		// gives Winner(2), and any other state gives nothing.
		if (secretState == 3){
			Winner(1);
			selectionObj.transform.localScale = new Vector3(1,1,1);
			falseSelection(title);
			StartCoroutine(selectionFlicker());
		}
		else if (secretState == 8){
			Winner(2);
			selectionObj.transform.localScale = new Vector3(1,1,1);
			falseSelection(title);
			StartCoroutine(selectionFlicker());
		}
		// Ends in state 0 with the button back at x = .71, whatever the result.
		secretState=0;
		float endX = .71f;
		Vector3 endPos = secretButton.transform.localPosition;
		endPos.x = endX;
		secretButton.transform.localPosition = endPos;
		print ("end");
	}
	
	
	IEnumerator loadingLev(){
		// oldState is stored before menuState changes, so the previous menu is kept.
		oldState = menuState;
		customizeButtonTar = new Vector3(0,1,3);
		moveTime = Time.time;
		moveTime2 = Time.time;
		tarSelectL = new Vector3(-6.2f,.18f,14);
		tarSelectR = new Vector3(6.2f,.18f,14);
		tarCam = new Vector3(0,-12.9f,.3f);
		tarCamRo = Quaternion.Euler(16,0,0);
		optionsXTar = new Vector3(-0.78f,-1,3);
		optionsVTar = new Vector3(0.78f,-1,3);
		roButtonTar = new Vector3(0,-1,3);
		go=true;
		patSubGo=true;
		menuState="loading";
		if (sfx>0)
			audio.PlayOneShot(startSound);
		selectable=false;
		yield return new WaitForSeconds(1);
		// World and level are packed as worldNum*10+selectedLevel; world 2, level 3 gives 23. The
		// two stay distinct only while selectedLevel is 0–9.
		PlayerPrefs.SetInt("Level",worldNum*10+selectedLevel);
		saveData();								
		System.GC.Collect();
		yield return new WaitForSeconds(.5f);
		StartCoroutine(loading());
	}
	
	
	//menu transition
	IEnumerator updateLS(){
		// lsnFunctionRunning stays true until 0.3 s after the redraw, so other code can see that a
		// transition is still under way.
		lsnFunctionRunning=true;
		selectable = false;
		
		// The loop counter is the shared field i, not a local variable. Setting z to 1000 moves
		// each widget far out along z, hiding it before the redraw.
		for (i=0; i<10; i++){
			levelBox[i].transform.localPosition = new Vector3(0,0,1000);
		}

		for(i=0; i<10; i++){
			lsn[i].transform.localPosition = new Vector3(lsn[i].transform.localPosition.x, lsn[i].transform.localPosition.y,1000);
			lsa[i].transform.localPosition = new Vector3(lsa[i].transform.localPosition.x, lsa[i].transform.localPosition.y,1000);
		}

		
		for (i=0; i<lst.Length; i++){
			lst[i].transform.localPosition = new Vector3(lst[i].transform.localPosition.x, lst[i].transform.localPosition.y,1000);
		}
		
		for (i=0; i<lsc.Length; i++){
			lsc[i].transform.localPosition = new Vector3(lsc[i].transform.localPosition.x, lsc[i].transform.localPosition.y,1000);
		}
		
		// World 6 always uses the tutorial view. Other worlds show artifacts when gamePhase is
		// below 2 and numbers otherwise; levelSelect2 makes the same choice with the test
		// reversed.
		if (worldNum != 6){
			if (gamePhase < 2)
				RunArtUpdate ();
			else
				RunNumberUpdate();
		}
		else
			RunTutorialUpdate();
			
		
		yield return new WaitForSeconds(.3f);
		lsnFunctionRunning=false;
	}
	
	IEnumerator levelSelect2(){
		yield return new WaitForSeconds(.3f);	
		moveTime = Time.time;
		moveTime2 = Time.time;
		int levelSelectX = 0;
		Vector3 levelSelectPos = levelSelectObj.transform.position;
		levelSelectPos.x = levelSelectX;
		levelSelectObj.transform.position = levelSelectPos;
		if (worldNum != 6){
			if (gamePhase >= 2)
				RunNumberUpdate ();
			else
				RunArtUpdate();
		}
		else
			RunTutorialUpdate();
						
		selectable=false;
		selectionOn=false;
		// Mathf.Clamp(aspectMult,1,2) keeps wide-screen offsets between 1x and 2x. aspectMult 1.5
		// puts tarSelectL at x -9.3, while 0.8 is clamped to 1, giving -6.2.
		cusArtifactInfo.transform.localPosition = new Vector3(-1.8f*Mathf.Clamp(aspectMult,1,2),100,14);
		oldState = menuState;
		menuState = "levelSelect";
		customizeButtonTar = new Vector3(0,1,3);
		mainMenuObjTar = new Vector3(0,-.55f,-1);
		playButtonTar = new Vector3(0,0,.52f);
		optionsButtonTar = new Vector3(0,0,.286f);
		levelSelectTar = new Vector3(0,0,8);
		tarCam = new Vector3(0,-6.3f,-245.5f);
		tarCamRo = Quaternion.Euler(27,0,0);
		// worldNum indexes LStitle_texes directly, so it must be a valid index.
		LStitle.mainTexture = (Texture)LStitle_texes[worldNum];
		tarSelectL = new Vector3(-6.2f*Mathf.Clamp(aspectMult,1,2),.18f,14);
		tarSelectR = new Vector3(6.2f*Mathf.Clamp(aspectMult,1,2),.18f,14);
		patColorMenu();
		patSubGo=false;
		tarPatternSelector = -10*Mathf.Clamp(aspectMult,1,2);
		tarPatColorSwitcher = -8*Mathf.Clamp(aspectMult,1,2);
		tarBase = new Vector3(-2.7f,4,14);
		tarBoosters = new Vector3(2.7f,4,14);
		tarPattern = new Vector3(0,4,14);
		tarMenuTabY = 4;
		tarMenuTabColor = new Vector4(0,0,0,1);
		tarRGBboost = 9*Mathf.Clamp(aspectMult,1,2);
		tarRBase = -17*Mathf.Clamp(aspectMult,1,2);
		tarGBase = -13*Mathf.Clamp(aspectMult,1,2);
		tarBBase = -9*Mathf.Clamp(aspectMult,1,2);
		tarRPat = 17*Mathf.Clamp(aspectMult,1,2);
		tarGPat = 13*Mathf.Clamp(aspectMult,1,2);
		tarBPat = 9*Mathf.Clamp(aspectMult,1,2);
		roButton.transform.localPosition = new Vector3(0,-1,3);
		roButtonTar = new Vector3(0,-1,3);
		optionsXTar = new Vector3(-0.957f*Mathf.Clamp(aspectMult,1,2)+.25f,-.527f,3);
		optionsVTar = new Vector3(0.957f*Mathf.Clamp(aspectMult,1,2)-.25f,-.527f,3);
		go = true;
		// updateLS hides the widgets and runs the same view update again, after the one done
		// above.
		StartCoroutine(updateLS());
	}
}
