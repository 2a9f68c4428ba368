/*
 * Runs the ship-customisation and main-menu screen: it restores saved progress and settings from
 * PlayerPrefs, sets the scene's objects, materials and lighting to match, and saves changes back
 * whenever a toggle or reset alters them. reset() must run loadData first, because everything
 * after it is built from the fields. Ship and world changes do not move objects directly: they
 * place the incoming object at its start position and set targets and flags such as t, shipGo,
 * bgTar and LSgo. Timed work (intro timeline, selection flicker, secret input window, data wipe,
 * scene loading) runs in FixedUpdate or in coroutines that share the menuState, sfx and
 * secretState fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;

public partial class CustomizeGUI : MonoBehaviour
{
	/// <summary>
	/// Written with @ because base is a C# keyword.
	/// </summary>
	public GameObject @base;
	public GameObject boosters;
	public GameObject pattern;
	public GameObject menuTab;
	public GameObject customizeButton;
	public GameObject mainMenuObj;
	public GameObject playButton;
	public GameObject optionsButton;
	public GameObject speedButton;
	public GameObject sfxButton;
	public GameObject musicButton;
	public GameObject clearDataButton;
	public GameObject areYouSure;
	public GameObject secretButton;
	public GameObject title;
	public GameObject introObj;
	public GameObject levelSelectObj;
	public GameObject cusArtifactInfo;
	public GameObject selectionObj;
	public GameObject selectionSubObj;
	public GameObject roButton;
	public GameObject optionsX;
	public GameObject optionsV;
	public GameObject selectL;
	public GameObject selectR;
	public GameObject patternSelector;
	public GameObject patColorSwitcher;
	public GameObject patternList;
	public GameObject patHighLight;
	public GameObject offsetSlider;
	public GameObject rBase;
	public GameObject gBase;
	public GameObject bBase;
	public GameObject rPat;
	public GameObject gPat;
	public GameObject bPat;
	public GameObject rgbBoost;
	public GameObject rBaseSlider;
	public GameObject gBaseSlider;
	public GameObject bBaseSlider;
	public GameObject rPatSlider;
	public GameObject gPatSlider;
	public GameObject bPatSlider;
	public GameObject rgbBoostSlider;
	public GameObject musicObj;
	/// <summary>
	/// reset uses entries 0 and 1 side by side; changeWorld uses entry 1 as the incoming
	/// background, so at least two are needed.
	/// </summary>
	public GameObject[] bgObj;
	/// <summary>
	/// setShip and changeShip index this with shipNum and nextShip and wrap at its length.
	/// </summary>
	public GameObject[] shipObj;
	/// <summary>
	/// reset walks indices 0–9 of levelBox, lsn and lsa without bounds checks, so each needs at
	/// least ten entries; lst and lsc are checked and may be shorter.
	/// </summary>
	public GameObject[] levelBox;
	public GameObject[] lsn;
	public GameObject[] lsa;
	public GameObject[] lst;
	public GameObject[] lsc;
	public Transform thumbPF;
	public Transform thumbListTrans;
	public Renderer sfxHighlight;
	public Renderer musicHighlight;
	public Renderer[] thumbRen;
	public Material shipMat;
	public Material boostMat;
	public Material burstMat;
	public Material flareMat;
	public Material sliderMat;
	public Material speedMat;
	public Material patThumbColor;
	public Material patColorSwitcherPat;
	public Material patColorSwitcherMain;
	public Material patternMenuButtonMat;
	public Material menuTabColor;
	public Material titleScreenMat;
	public Material logoMat;
	public Material introBG;
	public Material platformMat;
	public Material LStitle;
	/// <summary>
	/// Entry 0 holds the current world's background texture and entry 1 the incoming one during a
	/// world change.
	/// </summary>
	public Material[] bgMat;
	public Texture2D[] texes;
	public Texture2D[] bg;
	public Texture2D[] shipAO;
	public Texture2D[] speedHighlight;
	public Texture2D[] patternMenuButtonTex;
	public Texture2D[] LStitle_texes;
	/// <summary>
	/// Indexed by worldNum and used for fog, platform colour and ambient light, so it needs an
	/// entry for every reachable world, including 6.
	/// </summary>
	public Color[] worldFog;
	public AudioClip blip1;
	public AudioClip blip2;
	public AudioClip blip3;
	public AudioClip blip4;
	public AudioClip startSound;
	public intro_play introAnimation;
	public LoadingScript loadingScript;
	public CusAScript cusAScript;
	public ThumbScript thumbScript;
	public RaycastHit hit;
	public Ray ray;
	public DevType device;
	public Color baseColor;
	public Color patColor;
	public Color boosterColor;
	public Color curMenuTabColor;
	public Color tarMenuTabColor;
	public Vector3 point;
	public Vector3 customizeButtonTar;
	public Vector3 mainMenuObjTar;
	public Vector3 levelSelectTar;
	public Vector3 playButtonTar;
	public Vector3 optionsButtonTar;
	public Vector3 speedButtonTar;
	public Vector3 sfxButtonTar;
	public Vector3 musicButtonTar;
	public Vector3 clearDataButtonTar;
	public Vector3 areYouSureTar;
	public Vector3 secretButtonTar;
	public Vector3 optionsXTar;
	public Vector3 optionsVTar;
	public Vector3 roButtonTar;
	public Vector3 cusArtifactInfoTar;
	public Vector3 tarBase;
	public Vector3 tarBoosters;
	public Vector3 tarPattern;
	public Vector3 tarBaseScale;
	public Vector3 tarBoostersScale;
	public Vector3 tarPatternScale;
	public Vector3 tarSelectL;
	public Vector3 tarSelectR;
	public Vector3 tarX;
	public Vector3 tarV;
	public Vector3 tarCam;
	public Vector3 tarPatternList;
	public Quaternion tarCamRo;
	public Vector2 beganPos;
	public Vector2 endedPos;
	public Vector2 lastPos;
	public Vector2 deltaPos;
	/// <summary>
	/// Screen aspect divided by 1.5, so a 3:2 screen gives 1; for example 1920x1080 gives 1.778 /
	/// 1.5 ≈ 1.185.
	/// </summary>
	public float aspectMult;
	public float xAdj;
	public float yAdj;
	public float tempAdj;
	public float xTouch;
	public float moveSpeed;
	public float moveTime;
	public float moveTime2;
	public float touchTime;
	public float touchTimeStart;
	public float t;
	public float duration = 0.3f;
	public float shipTarX;
	public float nextShipStartX;
	public float shipRo;
	public float bgTar;
	public float offsetX;
	public float patListDelta;
	public float patListSelectedXpos;
	public float sliderValue;
	public float minSlider = -0.48f;
	public float maxSlider = -1.44f;
	public float boosterR;
	public float boosterG;
	public float boosterB;
	public float tarPatternSelector;
	public float tarPatColorSwitcher;
	public float tarMenuTabX;
	public float tarMenuTabY;
	public float tarRGBboost;
	public float tarRBase;
	public float tarGBase;
	public float tarBBase;
	public float tarRPat;
	public float tarGPat;
	public float tarBPat;
	/// <summary>
	/// A field rather than a local, so reset's two loops share it and leave it at 10 afterwards.
	/// </summary>
	public int i;
	public int shipNum;
	public int nextShip;
	public int curAO;
	public int curTexNum;
	public int curWorld;
	public int worldNum;
	public int maxWorld;
	public int maxLevel;
	public int level;
	public int oldLevel;
	public int selectedLevel = 99;
	public int gamePhase;
	public int gameSpeed;
	public int sfx;
	public int music;
	public int gameQuit;
	public int secretState;
	public int tutorialState;
	public int cinemaState;
	public int[] minArtLevel = new int[] {99, 99, 99, 99, 99, 99, 99};
	public bool go;
	public bool patSubGo;
	public bool shipGo;
	public bool LSgo;
	public bool selectable;
	public bool selectionOn;
	public bool scrolling;
	public bool holdable;
	public bool introLives;
	public bool titleAni = true;
	public bool patternInput;
	public bool levelSelectOn;
	public bool lsnFunctionRunning;
	/// <summary>
	/// Compared against literals such as "intro", "introOver", "options2", "base", "pat" and
	/// "booster".
	/// </summary>
	public string menuState;
	public string oldState;
	public string hitname;
	public string curSlider;
	public string selected;
	public string touchPhase;
	public string patSubState;

	/// <summary>
	/// After loadData, every object is set straight to its target position with no easing, and
	/// materials, fog and lights are rebuilt from the current fields.
	/// </summary>
	public virtual void reset()
	{
		loadData();
		// The thumbnail offset stays at 0.4 while populateTexes runs, then gets the value derived
		// from offsetX.
		Vector2 thumbOffset = patThumbColor.mainTextureOffset;
		thumbOffset.x = 0.4f;
		patThumbColor.mainTextureOffset = thumbOffset;
		populateTexes();
		thumbOffset = patThumbColor.mainTextureOffset;
		// Maps slider positions to texture offsets: 1.0416666 is 1/0.96, so offsetX = -0.48 gives
		// 0 and offsetX = -1.44 gives -1.
		thumbOffset.x = 1.0416666f * (offsetX + 0.48f);
		patThumbColor.mainTextureOffset = thumbOffset;
		bgMat[0].mainTexture = bg[worldNum];
		i = 0;
		while (i < 2)
		{
			Vector3 localScale = bgObj[i].transform.localScale;
			// Each background is 98 units wide times the clamped aspect, and the second sits one
			// width to the right; with aspectMult 1.185, both are 116.1 wide and bgObj[1] is at x
			// = 116.1.
			localScale.x = 98 * Mathf.Clamp(aspectMult, 1, 2);
			bgObj[i].transform.localScale = localScale;
			Vector3 localPosition = bgObj[i].transform.localPosition;
			localPosition.x = 98 * i * Mathf.Clamp(aspectMult, 1, 2);
			bgObj[i].transform.localPosition = localPosition;
			i++;
		}
		Color introColor = introBG.color;
		introColor.a = 1;
		introBG.color = introColor;
		oldState = menuState;
		setShip();
		changePattern(curTexNum);
		speedMat.mainTexture = speedHighlight[gameSpeed];
		@base.transform.localPosition = tarBase;
		boosters.transform.localPosition = tarBoosters;
		pattern.transform.localPosition = tarPattern;
		Vector3 menuTabPos = menuTab.transform.localPosition;
		menuTabPos.x = tarMenuTabX;
		menuTabPos.y = tarMenuTabY;
		menuTab.transform.localPosition = menuTabPos;
		selectL.transform.localPosition = tarSelectL;
		selectR.transform.localPosition = tarSelectR;
		Vector3 patternSelectorPos = patternSelector.transform.localPosition;
		patternSelectorPos.x = tarPatternSelector;
		patternSelector.transform.localPosition = patternSelectorPos;
		// Thumbnails form columns of two; curTexNum 5 gives x = 2.5, y = -1.5, and curTexNum 6
		// gives x = 3.5, y = -0.5.
		patHighLight.transform.localPosition = new Vector3(Mathf.Floor(curTexNum / 2) + 0.5f, -(curTexNum % 2) - 0.5f, 0);
		Vector3 offsetSliderPos = offsetSlider.transform.localPosition;
		offsetSliderPos.x = offsetX;
		offsetSlider.transform.localPosition = offsetSliderPos;
		gamePhase = PlayerPrefs.GetInt("GamePhase", 0);
		customizeButton.transform.localPosition = customizeButtonTar;
		Vector3 rBasePos = rBase.transform.localPosition;
		rBasePos.x = tarRBase;
		rBase.transform.localPosition = rBasePos;
		Vector3 gBasePos = gBase.transform.localPosition;
		gBasePos.x = tarGBase;
		gBase.transform.localPosition = gBasePos;
		Vector3 bBasePos = bBase.transform.localPosition;
		bBasePos.x = tarBBase;
		bBase.transform.localPosition = bBasePos;
		Vector3 rPatPos = rPat.transform.localPosition;
		rPatPos.x = tarRPat;
		rPat.transform.localPosition = rPatPos;
		Vector3 gPatPos = gPat.transform.localPosition;
		gPatPos.x = tarGPat;
		gPat.transform.localPosition = gPatPos;
		Vector3 bPatPos = bPat.transform.localPosition;
		bPatPos.x = tarBPat;
		bPat.transform.localPosition = bPatPos;
		Vector3 rgbBoostPos = rgbBoost.transform.localPosition;
		rgbBoostPos.x = tarRGBboost;
		rgbBoost.transform.localPosition = rgbBoostPos;
		Camera.main.transform.localPosition = tarCam;
		Camera.main.transform.rotation = tarCamRo;
		// The tint alpha is sfx itself, 0 or 1, so the highlight shows only while sound effects
		// are on; the music highlight works the same way.
		sfxHighlight.material.SetColor("_TintColor", new Vector4(0.5f, 0.5f, 0.5f, sfx));
		musicHighlight.material.SetColor("_TintColor", new Vector4(0.5f, 0.5f, 0.5f, music));
		cusAScript.updateNumbers();
		RenderSettings.fogColor = worldFog[worldNum];
		platformMat.color = worldFog[worldNum];
		patternInput = true;
		patColorSwitcherPat.SetColor("_Emission", patColor);
		sliderMat.SetColor("_Emission", new Vector4(0.5f, 0.5f, 0.5f, 1f));
		curWorld = worldNum;
		i = 0;
		// Pushes the level-select elements to z = 1000, out of view, until they are placed again.
		while (i < 10)
		{
			levelBox[i].transform.localPosition = new Vector3(0f, 0f, 1000f);
			Vector3 lsnPos = lsn[i].transform.localPosition;
			lsnPos.z = 1000;
			lsn[i].transform.localPosition = lsnPos;
			Vector3 lsaPos = lsa[i].transform.localPosition;
			lsaPos.z = 1000;
			lsa[i].transform.localPosition = lsaPos;
			if (i < lst.Length)
			{
				Vector3 lstPos = lst[i].transform.localPosition;
				lstPos.z = 1000;
				lst[i].transform.localPosition = lstPos;
			}
			if (i < lsc.Length)
			{
				Vector3 lscPos = lsc[i].transform.localPosition;
				lscPos.z = 1000;
				lsc[i].transform.localPosition = lscPos;
			}
			i++;
		}
		go = true;
		setLights();
	}

	/// <summary>
	/// Waits 0.2 s, then overwrites progress for levels 0–59 and every setting with defaults, calls
	/// reset so the fields and scene reload, and rebuilds the level markers and ship.
	/// </summary>
	public virtual IEnumerator clearData()
	{
		yield return new WaitForSeconds(0.2f);
		int j = 0;
		while (j < 60)
		{
			PlayerPrefs.SetFloat("Level" + j + "Time", 99.99f);
			PlayerPrefs.SetInt("Level" + j + "PantherFlag", 0);
			PlayerPrefs.SetInt("Level" + j + "ArtCount", 0);
			j++;
		}
		PlayerPrefs.SetInt("CinemaState", 0);
		PlayerPrefs.SetInt("TutorialState", 0);
		PlayerPrefs.SetInt("FromLS", 0);
		PlayerPrefs.SetInt("MaxLevel", 0);
		PlayerPrefs.SetInt("Level", 0);
		PlayerPrefs.SetInt("GamePhase", 0);
		PlayerPrefs.SetInt("ArtCount", 0);
		maxLevel = 0;
		worldNum = 0;
		maxWorld = 0;
		PlayerPrefs.SetFloat("BaseColor_R", 0.4f);
		PlayerPrefs.SetFloat("BaseColor_G", 0.4f);
		PlayerPrefs.SetFloat("BaseColor_B", 0.4f);
		PlayerPrefs.SetFloat("PatColor_R", 1);
		PlayerPrefs.SetFloat("PatColor_G", 0);
		PlayerPrefs.SetFloat("PatColor_B", 0.3f);
		// Set both in the field and in PlayerPrefs.
		boosterColor = new Vector4(0, 0.3f, 1, 1);
		PlayerPrefs.SetFloat("BoostColor_R", 0);
		PlayerPrefs.SetFloat("BoostColor_G", 0.3f);
		PlayerPrefs.SetFloat("BoostColor_B", 1);
		PlayerPrefs.SetInt("ShipNum", 3);
		PlayerPrefs.SetInt("texture", 6);
		PlayerPrefs.SetFloat("texScroll", -3.1f);
		PlayerPrefs.SetFloat("offset", 0.06f);
		PlayerPrefs.SetInt("FirstTime", 666);
		reset();
		initAssetsPanther();
		initAssets(1);
		// Forces a full garbage collection after the rebuild.
		GC.Collect();
	}

	/// <summary>
	/// Any nonzero sfx counts as on. Turning sound off disables the object's AudioSource. Turning
	/// it on enables the AudioSource again and plays blip1. The new state is saved under "Sfx".
	/// </summary>
	public virtual void sfxToggle()
	{
		if (sfx != 0)
		{
			sfx = 0;
			gameObject.audio.enabled = false;
		}
		else
		{
			sfx = 1;
			if (!gameObject.audio.enabled)
			{
				gameObject.audio.enabled = true;
			}
			audio.PlayOneShot(blip1);
		}
		PlayerPrefs.SetInt("Sfx", sfx);
		sfxHighlight.material.SetColor("_TintColor", new Vector4(0.5f, 0.5f, 0.5f, sfx));
	}

	/// <summary>
	/// The value is not range-checked: speed must be a valid index into speedHighlight, or the
	/// texture lookup throws after the setting has already been saved.
	/// </summary>
	public virtual void setSpeed(int speed)
	{
		gameSpeed = speed;
		PlayerPrefs.SetInt("GameSpeed", gameSpeed);
		speedMat.mainTexture = speedHighlight[gameSpeed];
	}

	/// <summary>
	/// Pauses or plays the music source and saves the state under "Music"; as with sfx, any nonzero
	/// value counts as on.
	/// </summary>
	public virtual void musicToggle()
	{
		if (music != 0)
		{
			music = 0;
			musicObj.audio.Pause();
		}
		else
		{
			music = 1;
			if (!musicObj.audio.enabled)
			{
				musicObj.audio.enabled = true;
			}
			musicObj.audio.Play();
		}
		PlayerPrefs.SetInt("Music", music);
		musicHighlight.material.SetColor("_TintColor", new Vector4(0.5f, 0.5f, 0.5f, music));
	}

	/// <summary>
	/// Runs the intro as a timeline measured from moveTime: fade-off at 5 s, title fade-in from 6
	/// s, introLives at 7 s, and handover to the main menu at 11 s.
	/// </summary>
	public virtual void FixedUpdate()
	{
		if (menuState == "intro" && titleAni)
		{
			if (Time.time - moveTime > 5)
			{
				introAnimation.fadeOff = true;
			}
			if (Time.time - moveTime > 6)
			{
				Color titleColor = titleScreenMat.color;
				// Closes a fraction of the remaining gap each step; with a 0.02 s fixed step, 4%
				// per call, so the alpha only approaches 1.
				titleColor.a = Mathf.Lerp(titleColor.a, 1, Time.deltaTime * 2);
				titleScreenMat.color = titleColor;
			}
			if (Time.time - moveTime > 7)
			{
				introLives = true;
			}
			if (Time.time - moveTime > 11)
			{
				// menuState and titleAni both change here, so the block stops running and mainMenu
				// is called only once.
				menuState = "introOver";
				Color introColor = introBG.color;
				introColor.a = 0;
				introBG.color = introColor;
				titleAni = false;
				mainMenu();
			}
		}
	}

	/// <summary>
	/// Shows the loading overlay, waits 0.2 s, then loads build index 2 when CinemaState is 0 and
	/// index 1 otherwise.
	/// </summary>
	public virtual IEnumerator loading()
	{
		loadingScript.loadOn = true;
		yield return new WaitForSeconds(0.2f);
		if (PlayerPrefs.GetInt("CinemaState", 0) == 0)
		{
			Application.LoadLevel(2);
		}
		else
		{
			Application.LoadLevel(1);
		}
	}

	public virtual IEnumerator loadingCin(int which)
	{
		loadingScript.loadOn = true;
		yield return new WaitForSeconds(0.2f);
		Application.LoadLevel(which);
	}

	/// <summary>
	/// Blocks selection, restarts the flicker animation from its first frame if it is already
	/// playing, and deselects after 0.3 s when hitname is not empty; selectable is not set back to
	/// true here.
	/// </summary>
	public virtual IEnumerator selectionFlicker()
	{
		selectable = false;
		if (selectionSubObj.animation.isPlaying)
		{
			selectionSubObj.animation.Rewind("selectionFlicker");
		}
		selectionSubObj.animation.Play("selectionFlicker");
		if (sfx != 0)
		{
			// The blip is skipped in the options2, base, pat and booster states, as well as when
			// sfx is 0.
			if (menuState != "options2" && menuState != "base" && menuState != "pat")
			{
				if (menuState != "booster")
				{
					audio.PlayOneShot(blip1);
				}
			}
		}
		// The string "null", not a null reference.
		selected = "null";
		yield return new WaitForSeconds(0.3f);
		if (!string.IsNullOrEmpty(hitname))
		{
			deselection();
		}
	}

	/// <summary>
	/// Opens a two-second window in which the button is moved to a position chosen by secretState,
	/// read each frame; this routine itself only changes the state at 4 and at the end.
	/// </summary>
	public virtual IEnumerator secretRoutine()
	{
		print("start");
		secretState = 1;
		float timer = 0;
		Vector3 secretButtonPos;
		while (timer < 2f)
		{
			timer += Time.deltaTime;
			if (secretState == 1)
			{
				secretButtonPos = secretButton.transform.localPosition;
				secretButtonPos.x = -0.41f;
				secretButton.transform.localPosition = secretButtonPos;
			}
			else if (secretState == 2)
			{
				secretButtonPos = secretButton.transform.localPosition;
				secretButtonPos.x = 0.404f;
				secretButton.transform.localPosition = secretButtonPos;
			}
			else if (secretState == 3)
			{
				secretButtonPos = secretButton.transform.localPosition;
				secretButtonPos.x = -0.27f;
				secretButton.transform.localPosition = secretButtonPos;
			}
			else if (secretState == 4)
			{
				secretButtonPos = secretButton.transform.localPosition;
				secretButtonPos.x = 0;
				secretButton.transform.localPosition = secretButtonPos;
				// Moving from state 4 to 5 extends the window by 2 s; reaching 4 at timer 1.5
				// gives -0.5, so 2.5 s remain.
				timer -= 2f;
				secretState++;
			}
			else if (secretState == 5)
			{
				secretButtonPos = secretButton.transform.localPosition;
				secretButtonPos.x = 0;
				secretButton.transform.localPosition = secretButtonPos;
			}
			else if (secretState == 6)
			{
				secretButtonPos = secretButton.transform.localPosition;
				secretButtonPos.x = -0.41f;
				secretButton.transform.localPosition = secretButtonPos;
			}
			else if (secretState == 7)
			{
				secretButtonPos = secretButton.transform.localPosition;
				secretButtonPos.x = 0.71f;
				secretButton.transform.localPosition = secretButtonPos;
			}
			yield return null;
		}
		// Ending in state 3 gives Winner(1) and ending in 8 gives Winner(2); any other final state
		// gives nothing, and the state is reset to 0 either way.
		if (secretState == 3)
		{
			Winner(1);
			selectionObj.transform.localScale = new Vector3(1, 1, 1);
			falseSelection(title);
			StartCoroutine(selectionFlicker());
		}
		else if (secretState == 8)
		{
			Winner(2);
			selectionObj.transform.localScale = new Vector3(1, 1, 1);
			falseSelection(title);
			StartCoroutine(selectionFlicker());
		}
		secretState = 0;
		secretButtonPos = secretButton.transform.localPosition;
		secretButtonPos.x = 0.71f;
		secretButton.transform.localPosition = secretButtonPos;
		print("end");
	}

	/// <summary>
	/// xAdj and yAdj scale against 480x320; a 960x640 screen gives aspectMult 1, xAdj 2, yAdj 2.
	/// </summary>
	public virtual void calcAspectMult()
	{
		float _width = Screen.width;
		float _height = Screen.height;
		aspectMult = _width / _height / 1.5f;
		xAdj = _width / 480;
		yAdj = _height / 320;
	}

	public virtual IEnumerator InitMenu()
	{
		return new OpenCustomizeGenerator(this).GetEnumerator();
	}

	public virtual void ApplyColors()
	{
		shipMat.color = baseColor;
		shipMat.SetColor("_DecalColor", patColor);
		patThumbColor.color = patColor;
	}

	/// <summary>
	/// Moves every other ship to world z = -100 and the chosen one to x = 0, z = 0, keeping y.
	/// Setting curAO and nextShip to shipNum leaves no switch pending.
	/// </summary>
	public virtual void setShip()
	{
		Vector3 shipPos;
		for (int s = 0; s < shipObj.Length; s++)
		{
			if (s != shipNum)
			{
				shipPos = shipObj[s].transform.position;
				shipPos.z = -100;
				shipObj[s].transform.position = shipPos;
			}
		}
		shipPos = shipObj[shipNum].transform.position;
		shipPos.x = 0;
		shipPos.z = 0;
		shipObj[shipNum].transform.position = shipPos;
		shipMat.SetTexture("_MultTex", shipAO[shipNum]);
		curAO = shipNum;
		nextShip = shipNum;
	}

	public virtual void initAssets(int which)
	{
		setShip();
		ApplyColors();
		colorBoosters();
		cusArtInfo();
	}

	/// <summary>
	/// The level index is worldNum * 10 + n, so world 2, slot 3 reads "Level23PantherFlag". A flag
	/// of 1 puts the head at z = 0; a flag of 0 gives |0-1| * -1000 = -1000, pushing it back, and a
	/// flag of 2 does the same.
	/// </summary>
	public virtual void initAssetsPanther()
	{
		for (int n = 0; n < lsn.Length; n++)
		{
			LSNScript1 lso = lsn[n].GetComponent<LSNScript1>();
			int panther = Mathf.Abs(PlayerPrefs.GetInt("Level" + (worldNum * 10 + n) + "PantherFlag", 0) - 1) * -1000;
			Vector3 headPos = lso.pantherHead.localPosition;
			headPos.z = panther;
			lso.pantherHead.localPosition = headPos;
		}
	}

	public virtual void setLights()
	{
		RenderSettings.ambientLight = worldFog[worldNum];
	}

	/// <summary>
	/// Any dir other than "R" counts as left, and the index wraps at both ends. Only nextShip
	/// changes here; with aspectMult 1.185 and "R", shipTarX is 11.85 and the new ship starts at
	/// -11.85.
	/// </summary>
	public virtual void changeShip(string dir)
	{
		if (dir == "R")
		{
			nextShip = shipNum + 1;
			if (nextShip >= shipObj.Length)
				nextShip = 0;
			shipTarX = 10 * Mathf.Clamp(aspectMult, 1, 2);
		}
		else
		{
			nextShip = shipNum - 1;
			if (nextShip < 0)
				nextShip = shipObj.Length - 1;
			shipTarX = -10 * Mathf.Clamp(aspectMult, 1, 2);
		}
		nextShipStartX = -shipTarX;
		shipObj[nextShip].transform.position = new Vector3(nextShipStartX, shipObj[nextShip].transform.position.y, 0);
		t = 0;
		shipGo = true;
	}

	/// <summary>
	/// Moving right steps up to maxWorld and then jumps to 6; moving left from 6 returns to
	/// maxWorld. With maxWorld 2 the order is 0, 1, 2, 6 and back 6, 2. If nothing would change, it
	/// returns early with no animation.
	/// </summary>
	public virtual void changeWorld(string dir)
	{
		int newWorld = worldNum;
		if (dir == "R")
		{
			if (worldNum < maxWorld)
				newWorld = worldNum + 1;
			else if (worldNum != 6)
				newWorld = 6;
		}
		else
		{
			if (worldNum == 6)
				newWorld = maxWorld;
			else if (worldNum > 0)
				newWorld = worldNum - 1;
		}
		if (newWorld == worldNum)
			return;

		worldNum = newWorld;
		bgMat[1].mainTexture = bg[worldNum];
		// The incoming background starts one width off-screen on the side of dir, and bgTar is the
		// opposite offset.
		float bgX = 98 * Mathf.Clamp(aspectMult, 1, 2);
		if (dir != "R")
			bgX = -bgX;
		Vector3 bgPos = bgObj[1].transform.localPosition;
		bgPos.x = bgX;
		bgObj[1].transform.localPosition = bgPos;
		bgTar = -bgX;
		LSgo = true;
		LStitle.mainTexture = LStitle_texes[worldNum];
		RenderSettings.fogColor = worldFog[worldNum];
		platformMat.color = worldFog[worldNum];
		setLights();
		colorPatterns();
		StartCoroutine(updateLS());
	}

	/// <summary>
	/// Any patSubState other than "color" opens the colour menu.
	/// </summary>
	public virtual void PatToggle()
	{
		if (patSubState == "color")
			patBrowserMenu();
		else
			patColorMenu();
	}

	/// <summary>
	/// Raises gamePhase and the saved "GamePhase" separately and never lowers either; with
	/// gamePhase 2, Winner(1) changes nothing.
	/// </summary>
	public virtual void Winner(int phase)
	{
		if (gamePhase < phase)
			gamePhase = phase;
		if (PlayerPrefs.GetInt("GamePhase", 0) < phase)
			PlayerPrefs.SetInt("GamePhase", phase);
	}
}
