/*
 * Drives the ship-customization screen. baseMenu, patMenu and boosterMenu each save the previous
 * menuState, stamp moveTime/moveTime2 with the current time, write target positions, scales,
 * camera pose and slider positions into shared fields, and then raise the go and patSubGo flags.
 * patColorMenu and patBrowserMenu switch the pattern page between its color sliders and its
 * texture list. populateTexes and colorPatterns build and tint the thumbnail grid, and
 * changePattern puts the chosen texture on the ship materials. saveData and loadData keep the
 * colors, texture choice, list scroll and offset in PlayerPrefs. OpenCustomizeGenerator runs the
 * timed opening sequence as a Boo generator.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class CustomizeGUI : MonoBehaviour
{
	public virtual void baseMenu()
	{
		moveTime = Time.time;
		moveTime2 = Time.time;
		sliderMat.SetColor("_Emission", new Vector4(0.5f, 0.5f, 0.5f, 1f));
		oldState = menuState;
		menuState = "base";
		// patColorMenu sets tarPatColorSwitcher and the tarR/G/BPat values itself, so the
		// overrides further down must come after this call or they would be lost.
		patColorMenu();
		patSubGo = true;
		// The aspect factor is clamped to [1, 2], so with aspectMult 1.5 this gives -15, and with
		// 0.8 or 3 it gives -10 or -20.
		tarPatternSelector = -10f * Mathf.Clamp(aspectMult, 1f, 2f);
		tarPatColorSwitcher = -8f * Mathf.Clamp(aspectMult, 1f, 2f);
		Vector3 rBaseSliderPos = rBaseSlider.transform.localPosition;
		// Maps a channel in [0, 1] to a slider x in [0.48, -0.48]: r = 0 gives 0.48, r = 0.5 gives
		// 0 and r = 1 gives -0.48.
		rBaseSliderPos.x = -baseColor.r * 0.96f + 0.48f;
		rBaseSlider.transform.localPosition = rBaseSliderPos;
		Vector3 gBaseSliderPos = gBaseSlider.transform.localPosition;
		gBaseSliderPos.x = -baseColor.g * 0.96f + 0.48f;
		gBaseSlider.transform.localPosition = gBaseSliderPos;
		Vector3 bBaseSliderPos = bBaseSlider.transform.localPosition;
		bBaseSliderPos.x = -baseColor.b * 0.96f + 0.48f;
		bBaseSlider.transform.localPosition = bBaseSliderPos;
		customizeButtonTar = new Vector3(0f, 1f, 3f);
		// The fixed positions and scales are written only when the previous state was "cusMenu".
		// From any other state the pieces keep their current transforms and only the tar values
		// below change.
		if (oldState == "cusMenu")
		{
			@base.transform.localPosition = new Vector3(-0.23f, 2.59f, 14f);
			@base.transform.localScale = new Vector3(3.8f, 1f, 3.39f);
			boosters.transform.localPosition = new Vector3(0.39f, 2.59f, 14f);
			boosters.transform.localScale = new Vector3(3.8f, 1f, 3.39f);
			pattern.transform.localPosition = new Vector3(0.045f, 2.59f, 14f);
			pattern.transform.localScale = new Vector3(5.23f, 1f, 3.39f);
		}
		tarBase = new Vector3(-2.7f, 2.7f, 14f);
		tarBoosters = new Vector3(2.7f, 2.7f, 14f);
		tarPattern = new Vector3(0f, 2.7f, 14f);
		tarBaseScale = new Vector3(2.47f, 1f, 2.47f);
		tarBoostersScale = new Vector3(2.47f, 1f, 2.47f);
		tarPatternScale = new Vector3(2.47f, 1f, 2.47f);
		// Outside "cusMenu" the tab is placed directly over the base piece. Coming from "cusMenu"
		// only tarMenuTabX/Y are set, and the tab position is left as it is.
		if (oldState != "cusMenu")
		{
			Vector3 menuTabPos = menuTab.transform.localPosition;
			menuTabPos.x = tarBase.x;
			menuTabPos.y = tarBase.y;
			menuTab.transform.localPosition = menuTabPos;
		}
		else
		{
			tarMenuTabX = tarBase.x;
			tarMenuTabY = tarBase.y;
		}
		curMenuTabColor = baseColor;
		// The tab takes the base color with alpha 0, so it starts fully transparent.
		curMenuTabColor.a = 0f;
		tarRGBboost = 9f * Mathf.Clamp(aspectMult, 1f, 2f);
		tarRBase = 0f;
		tarGBase = 0f;
		tarBBase = 0f;
		tarRPat = 17f * Mathf.Clamp(aspectMult, 1f, 2f);
		tarGPat = 13f * Mathf.Clamp(aspectMult, 1f, 2f);
		tarBPat = 9f * Mathf.Clamp(aspectMult, 1f, 2f);
		tarX = new Vector3(-1.26f, -4f, 14f);
		tarV = new Vector3(1.26f, -4f, 14f);
		tarSelectL = new Vector3(-3.6f, 0.8f, 14f);
		tarSelectR = new Vector3(3.6f, 0.8f, 14f);
		tarCam = new Vector3(0f, -10.2f, -15f);
		tarCamRo = Quaternion.Euler(28.7f, 0f, 0f);
		cusArtifactInfoTar = new Vector3(-1.8f * Mathf.Clamp(aspectMult, 1f, 2f), 0.8f, 14f);
		roButtonTar.y = -1f;
		// The X and V option buttons are mirrored around zero. With aspectMult 1 they sit at x
		// -0.707 and 0.707.
		optionsXTar = new Vector3(-0.957f * Mathf.Clamp(aspectMult, 1f, 2f) + 0.25f, -1f, 3f);
		optionsVTar = new Vector3(0.957f * Mathf.Clamp(aspectMult, 1f, 2f) - 0.25f, -1f, 3f);
		go = true;
		patSubGo = true;
	}

	public virtual void patMenu()
	{
		moveTime = Time.time;
		moveTime2 = Time.time;
		oldState = menuState;
		menuState = "pat";
		customizeButtonTar = new Vector3(0f, 1f, 3f);
		// Emission is half of each channel, so the default pattern color (1, 0, 0.3) becomes (0.5,
		// 0, 0.15).
		patColorSwitcherPat.SetColor("_Emission", new Vector4(patColor.r / 2f, patColor.g / 2f, patColor.b / 2f));
		patColorSwitcherMain.SetColor("_Emission", new Vector4(baseColor.r / 2f, baseColor.g / 2f, baseColor.b / 2f));
		optionsXTar = new Vector3(-0.9575f * Mathf.Clamp(aspectMult, 1f, 2f) + 0.1775f, -0.558f, 3f);
		optionsVTar = new Vector3(0.9575f * Mathf.Clamp(aspectMult, 1f, 2f) - 0.1775f, -0.558f, 3f);
		// patSubState decides which pattern page the menu reopens on. "color" lines up the pattern
		// sliders with patColor, and any other value shows the texture list.
		if (patSubState == "color")
		{
			patternMenuButtonMat.mainTexture = patternMenuButtonTex[0];
			Vector3 rPatSliderPos = rPatSlider.transform.localPosition;
			rPatSliderPos.x = -patColor.r * 0.96f + 0.48f;
			rPatSlider.transform.localPosition = rPatSliderPos;
			Vector3 gPatSliderPos = gPatSlider.transform.localPosition;
			gPatSliderPos.x = -patColor.g * 0.96f + 0.48f;
			gPatSlider.transform.localPosition = gPatSliderPos;
			Vector3 bPatSliderPos = bPatSlider.transform.localPosition;
			bPatSliderPos.x = -patColor.b * 0.96f + 0.48f;
			bPatSlider.transform.localPosition = bPatSliderPos;
			tarPatternSelector = -1.9f * Mathf.Clamp(aspectMult, 1f, 2f);
			tarPatColorSwitcher = -1.66f * Mathf.Clamp(aspectMult, 1f, 2f) - 0.99f;
			tarRPat = 1.21f;
			tarGPat = 1.21f;
			tarBPat = 1.21f;
		}
		else
		{
			patColorSwitcherPat.SetColor("_Emission", new Vector4(patColor.r / 2f, patColor.g / 2f, patColor.b / 2f));
			patColorSwitcherMain.SetColor(
				"_Emission",
				new Vector4(baseColor.r / 2f, baseColor.g / 2f, baseColor.b / 2f));
			patternMenuButtonMat.mainTexture = patternMenuButtonTex[1];
			tarPatColorSwitcher = -8f * Mathf.Clamp(aspectMult, 1f, 2f);
			tarPatternSelector = -1.9f * Mathf.Clamp(aspectMult, 1f, 2f);
			tarRPat = 9f * Mathf.Clamp(aspectMult, 1f, 2f);
			tarGPat = 9f * Mathf.Clamp(aspectMult, 1f, 2f);
			tarBPat = 9f * Mathf.Clamp(aspectMult, 1f, 2f);
			// Keeps the list's current x scroll and only targets the shown height, -0.35.
			tarPatternList = new Vector3(patternList.transform.localPosition.x, -0.35f, 13f);
		}
		tarBase = new Vector3(-2.7f, 2.7f, 14f);
		tarBoosters = new Vector3(2.7f, 2.7f, 14f);
		tarPattern = new Vector3(0f, 2.7f, 14f);
		Vector3 menuTabPos = menuTab.transform.localPosition;
		menuTabPos.x = tarPattern.x;
		menuTabPos.y = tarPattern.y;
		menuTab.transform.localPosition = menuTabPos;
		curMenuTabColor = patColor;
		curMenuTabColor.a = 0f;
		tarRGBboost = 9f * Mathf.Clamp(aspectMult, 1f, 2f);
		tarRBase = -17f * Mathf.Clamp(aspectMult, 1f, 2f);
		tarGBase = -13f * Mathf.Clamp(aspectMult, 1f, 2f);
		tarBBase = -9f * Mathf.Clamp(aspectMult, 1f, 2f);
		roButtonTar.y = -1f;
		optionsXTar = new Vector3(-0.957f * Mathf.Clamp(aspectMult, 1f, 2f) + 0.25f, -1f, 3f);
		optionsVTar = new Vector3(0.957f * Mathf.Clamp(aspectMult, 1f, 2f) - 0.25f, -1f, 3f);
		tarSelectL = new Vector3(-1.3f, 0.8f, 14f);
		tarSelectR = new Vector3(3.6f, 0.8f, 14f);
		// The camera is 2.8 units further left than in the base and booster menus, at the same
		// height, depth and pitch.
		tarCam = new Vector3(-2.8f, -10.2f, -15f);
		tarCamRo = Quaternion.Euler(28.7f, 0f, 0f);
		cusArtifactInfoTar = new Vector3(-0.68f * Mathf.Clamp(aspectMult, 1f, 2f), 0.8f, 14f);
		Vector3 offsetSliderPos = offsetSlider.transform.localPosition;
		// offsetX is used directly as the slider's local x, with no mapping.
		offsetSliderPos.x = offsetX;
		offsetSlider.transform.localPosition = offsetSliderPos;
		go = true;
		patSubGo = true;
	}

	/// <summary>
	/// Snaps the list to the saved scroll x, then targets that same x at the shown height.
	/// menuState and go are not touched, so this only changes the page inside the pattern menu.
	/// </summary>
	public virtual void patBrowserMenu()
	{
		moveTime = Time.time;
		moveTime2 = Time.time;
		Vector3 patternListPos = patternList.transform.localPosition;
		patternListPos.x = patListSelectedXpos;
		patternList.transform.localPosition = patternListPos;
		tarPatternList = new Vector3(patListSelectedXpos, -0.35f, 13f);
		patSubState = "browser";
		patternMenuButtonMat.mainTexture = patternMenuButtonTex[1];
		tarPatColorSwitcher = -8f * Mathf.Clamp(aspectMult, 1f, 2f);
		tarRPat = 9f * Mathf.Clamp(aspectMult, 1f, 2f);
		tarGPat = 9f * Mathf.Clamp(aspectMult, 1f, 2f);
		tarBPat = 9f * Mathf.Clamp(aspectMult, 1f, 2f);
		patSubGo = true;
	}

	public virtual void patColorMenu()
	{
		moveTime = Time.time;
		moveTime2 = Time.time;
		// y -3 is the hidden height for the list, versus -0.35 when it is shown. The x scroll is
		// kept.
		tarPatternList = new Vector3(patternList.transform.localPosition.x, -3f, 13f);
		patSubState = "color";
		patternMenuButtonMat.mainTexture = patternMenuButtonTex[0];
		tarPatColorSwitcher = -1.66f * Mathf.Clamp(aspectMult, 1f, 2f) - 0.99f;
		tarRPat = 1.21f;
		tarGPat = 1.21f;
		tarBPat = 1.21f;
		patSubGo = true;
	}

	public virtual void boosterMenu()
	{
		moveTime = Time.time;
		moveTime2 = Time.time;
		oldState = menuState;
		menuState = "booster";
		sliderMat.SetColor("_Emission", new Vector4(0.5f, 0.5f, 0.5f, 1f));
		customizeButtonTar = new Vector3(0f, 1f, 3f);
		patColorMenu();
		patSubGo = true;
		tarPatternSelector = -10f * Mathf.Clamp(aspectMult, 1f, 2f);
		tarPatColorSwitcher = -8f * Mathf.Clamp(aspectMult, 1f, 2f);
		tarBase = new Vector3(-2.7f, 2.7f, 14f);
		tarBoosters = new Vector3(2.7f, 2.7f, 14f);
		tarPattern = new Vector3(0f, 2.7f, 14f);
		// This runs after patColorMenu and before the tab color is set. It reads boosterColor as
		// it stands, which colorBoosters and saveData rebuild from boosterR/G/B.
		setHueSlider();
		Vector3 menuTabPos = menuTab.transform.localPosition;
		menuTabPos.x = tarBoosters.x;
		menuTabPos.y = tarBoosters.y;
		menuTab.transform.localPosition = menuTabPos;
		curMenuTabColor = boosterColor;
		curMenuTabColor.a = 0f;
		// Unlike the base and pattern menus, the booster menu sets the RGB boost target to 0 while
		// both color slider groups get nonzero targets.
		tarRGBboost = 0f;
		tarRBase = -17f * Mathf.Clamp(aspectMult, 1f, 2f);
		tarGBase = -13f * Mathf.Clamp(aspectMult, 1f, 2f);
		tarBBase = -9f * Mathf.Clamp(aspectMult, 1f, 2f);
		tarRPat = 17f * Mathf.Clamp(aspectMult, 1f, 2f);
		tarGPat = 13f * Mathf.Clamp(aspectMult, 1f, 2f);
		tarBPat = 9f * Mathf.Clamp(aspectMult, 1f, 2f);
		tarSelectL = new Vector3(-3.6f, 0.8f, 14f);
		tarSelectR = new Vector3(3.6f, 0.8f, 14f);
		roButtonTar.y = -1f;
		// The camera moves much closer than in the other menus (z -4.3 instead of -15) and tilts
		// to 21.5 degrees instead of 28.7.
		tarCam = new Vector3(0f, -12.4f, -4.3f);
		tarCamRo = Quaternion.Euler(21.5f, 0f, 0f);
		cusArtifactInfoTar = new Vector3(-1.8f * Mathf.Clamp(aspectMult, 1f, 2f), 0.8f, 14f);
		optionsXTar = new Vector3(-0.957f * Mathf.Clamp(aspectMult, 1f, 2f) + 0.25f, -1f, 3f);
		optionsVTar = new Vector3(0.957f * Mathf.Clamp(aspectMult, 1f, 2f) - 0.25f, -1f, 3f);
		go = true;
		patSubGo = true;
	}

	public virtual void cusArtInfo()
	{
		// The info panel shows only when nextShip is 10 and gamePhase is below 2, which is the
		// same case in which colorBoosters turns the booster glow black. States other than the
		// four listed leave its position unchanged.
		if (nextShip == 10 && gamePhase < 2)
		{
			if (menuState == "cusMenu")
			{
				cusArtifactInfo.transform.localPosition = new Vector3(-1.8f, 0.19f, 14f);
			}
			else if (menuState == "base")
			{
				cusArtifactInfo.transform.localPosition = new Vector3(-1.8f, 0.8f, 14f);
			}
			else if (menuState == "pat")
			{
				cusArtifactInfo.transform.localPosition = new Vector3(-0.68f, 0.8f, 14f);
			}
			else if (menuState == "booster")
			{
				cusArtifactInfo.transform.localPosition = new Vector3(-1.8f, 0.8f, 14f);
			}
		}
		else
		{
			Vector3 cusArtifactInfoPos = cusArtifactInfo.transform.localPosition;
			// Setting y to 100 moves the panel far out of view instead of disabling it.
			cusArtifactInfoPos.y = 100;
			cusArtifactInfo.transform.localPosition = cusArtifactInfoPos;
		}
	}

	public virtual void populateTexes()
	{
		int num = 0;
		// thumbRen is indexed with the same counter, so it needs at least texes.Length entries.
		while (num < texes.Length)
		{
			Transform transform = UnityEngine.Object.Instantiate(thumbPF, Vector3.zero, Quaternion.identity) as Transform;
			transform.parent = thumbListTrans;
			// Lays the thumbnails out in two rows, filling each column top to bottom: 0 goes to
			// (0.5, -0.5), 1 to (0.5, -1.5), 2 to (1.5, -0.5) and 3 to (1.5, -1.5).
			transform.localPosition = new Vector3(Mathf.Floor(num / 2f) + 0.5f, -(num % 2) - 0.5f, 0f);
			transform.localEulerAngles = new Vector3(90f, 180f, 0f);
			transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
			thumbRen[num] = transform.GetComponent(typeof(Renderer)) as Renderer;
			thumbRen[num].materials[0].mainTexture = texes[num];
			// Each thumbnail's texNum records its index in texes.
			ThumbScript component = transform.GetComponent("ThumbScript") as ThumbScript;
			component.texNum = num;
			num++;
		}
	}

	public virtual void colorPatterns()
	{
		// curWorld caches the last world that was tinted, so the loop runs only when worldNum has
		// changed since the previous call. The shared field i is used as the counter.
		if (curWorld != worldNum)
		{
			i = 0;
			while (i < thumbRen.Length)
			{
				thumbRen[i].materials[0].color = new Vector4(0f, 0f, 0f, 1f);
				// Worlds 2 and 5 get black emission on the thumbnails, and every other world gets
				// white.
				if (worldNum == 2 || worldNum == 5)
				{
					thumbRen[i].materials[0].SetColor("_Emission", new Vector4(0f, 0f, 0f, 1f));
				}
				else
				{
					thumbRen[i].materials[0].SetColor("_Emission", new Vector4(1f, 1f, 1f, 1f));
				}
				i++;
			}
			curWorld = worldNum;
		}
	}

	/// <summary>
	/// texNum must be a valid index into texes. The same texture goes to the ship decal, the
	/// pattern thumbnail and the color switcher.
	/// </summary>
	public virtual void changePattern(int texNum)
	{
		shipMat.SetTexture("_DecalTex", texes[texNum]);
		patThumbColor.mainTexture = texes[texNum];
		patColorSwitcherPat.mainTexture = texes[texNum];
	}

	public virtual void colorBoosters()
	{
		// This is the reverse of the condition in cusArtInfo. In that special case every glow is
		// set to black, but boosterColor is still rebuilt.
		if (nextShip != 10 || gamePhase >= 2)
		{
			boosterColor = new Vector4(boosterR, boosterG, boosterB, 1f);
			// Each channel is moved halfway toward white, so 0 becomes 0.5 and 1 stays 1. The
			// burst uses /2.5, which moves it 40% toward white, so 0 becomes 0.4.
			boostMat.SetColor(
				"_Emission", new Vector4(
					(1f - boosterColor.r) / 2f + boosterColor.r,
					(1f - boosterColor.g) / 2f + boosterColor.g,
					(1f - boosterColor.b) / 2f + boosterColor.b, 1f));
			burstMat.SetColor(
				"_Emission", new Vector4(
					(1f - boosterColor.r) / 2.5f + boosterColor.r,
					(1f - boosterColor.g) / 2.5f + boosterColor.g,
					(1f - boosterColor.b) / 2.5f + boosterColor.b, 1f));
			flareMat.SetColor(
				"_TintColor",
				new Vector4(boosterColor.r / 2f, boosterColor.g / 2f, boosterColor.b / 2f, 0.5f));
			return;
		}
		boosterColor = new Vector4(boosterR, boosterG, boosterB, 1f);
		boostMat.SetColor("_Emission", new Vector4(0f, 0f, 0f, 1f));
		burstMat.SetColor("_Emission", new Vector4(0f, 0f, 0f, 1f));
		flareMat.SetColor("_TintColor", new Vector4(0f, 0f, 0f, 0f));
	}

	public virtual void saveData()
	{
		PlayerPrefs.SetFloat("BaseColor_R", baseColor.r);
		PlayerPrefs.SetFloat("BaseColor_G", baseColor.g);
		PlayerPrefs.SetFloat("BaseColor_B", baseColor.b);
		PlayerPrefs.SetFloat("PatColor_R", patColor.r);
		PlayerPrefs.SetFloat("PatColor_G", patColor.g);
		PlayerPrefs.SetFloat("PatColor_B", patColor.b);
		// boosterColor is rebuilt from boosterR/G/B before saving, so the stored booster color
		// matches the component fields.
		boosterColor = new Vector4(boosterR, boosterG, boosterB, 1f);
		PlayerPrefs.SetFloat("BoostColor_R", boosterColor.r);
		PlayerPrefs.SetFloat("BoostColor_G", boosterColor.g);
		PlayerPrefs.SetFloat("BoostColor_B", boosterColor.b);
		PlayerPrefs.SetInt("ShipNum", shipNum);
		PlayerPrefs.SetInt("texture", curTexNum);
		PlayerPrefs.SetFloat("texScroll", patListSelectedXpos);
		PlayerPrefs.SetFloat("offset", offsetX);
	}

	public virtual void loadData()
	{
		gameSpeed = PlayerPrefs.GetInt("GameSpeed", 1);
		sfx = PlayerPrefs.GetInt("Sfx", 1);
		music = PlayerPrefs.GetInt("Music", 1);
		maxLevel = PlayerPrefs.GetInt("MaxLevel", 0);
		// GetInt already returns an int, so /10 is integer division and the Floor does not change
		// it. For example, Level 23 gives world 2.
		worldNum = (int)Mathf.Floor(PlayerPrefs.GetInt("Level", 0) / 10);
		maxWorld = (int)Mathf.Floor(maxLevel / 10);
		tutorialState = PlayerPrefs.GetInt("TutorialState", 0);
		cinemaState = PlayerPrefs.GetInt("CinemaState", 0);
		// FromLS is reset to 0 on every load.
		PlayerPrefs.SetInt("FromLS", 0);
		gameQuit = PlayerPrefs.GetInt("Quit", 0);
		shipNum = PlayerPrefs.GetInt("ShipNum", 3);
		// The defaults shown here apply only when the key is missing. Texture 6 must exist in
		// texes, because changePattern below indexes with it.
		curTexNum = PlayerPrefs.GetInt("texture", 6);
		offsetX = PlayerPrefs.GetFloat("offset", -0.065f);
		patListSelectedXpos = PlayerPrefs.GetFloat("texScroll", -3.1f);
		baseColor = new Vector4(
			PlayerPrefs.GetFloat("BaseColor_R", 0.4f), PlayerPrefs.GetFloat("BaseColor_G", 0.4f),
			PlayerPrefs.GetFloat("BaseColor_B", 0.4f), 1f);
		patColor = new Vector4(
			PlayerPrefs.GetFloat("PatColor_R", 1f), PlayerPrefs.GetFloat("PatColor_G", 0f),
			PlayerPrefs.GetFloat("PatColor_B", 0.3f), 1f);
		// ApplyColors runs after baseColor and patColor are loaded but before the booster channels
		// are read, and boosterColor is not rebuilt here.
		ApplyColors();
		gamePhase = PlayerPrefs.GetInt("GamePhase", 0);
		changePattern(curTexNum);
		boosterR = PlayerPrefs.GetFloat("BoostColor_R", 0f);
		boosterG = PlayerPrefs.GetFloat("BoostColor_G", 0.3f);
		boosterB = PlayerPrefs.GetFloat("BoostColor_B", 1f);
		level = PlayerPrefs.GetInt("Level", 0);
		oldLevel = level;
	}

	/// <summary>
	/// Converts the booster color into a hue position between 0 and 1, then places the slider with
	/// the same x = -v * 0.96 + 0.48 mapping used for the color sliders.
	/// </summary>
	public virtual void setHueSlider()
	{
		if (boosterColor.r == 1f && boosterColor.g == 0f && boosterColor.b == 0f)
		{
			sliderValue = 0f;
		}
		else if (!(boosterColor.r <= 0f) && !(boosterColor.b <= 0f))
		{
			sliderValue = boosterColor.b * 0.333f / (boosterColor.r + boosterColor.b);
		}
		else if (!(boosterColor.r <= 0f) && !(boosterColor.g <= 0f))
		{
			// When red and green are positive and blue is not, (1, 1, 0) gives 0.833.
			sliderValue = (boosterColor.r + boosterColor.g * 0.666f) / (boosterColor.r + boosterColor.g);
		}
		else
		{
			// This branch also covers the default booster color (0, 0.3, 1): (0.333 + 0.1998) /
			// 1.3 ≈ 0.41, which puts the slider at x ≈ 0.087.
			sliderValue = (boosterColor.b * 0.333f + boosterColor.g * 0.666f) / (boosterColor.b + boosterColor.g);
		}
		Vector3 rgbBoostSliderPos = rgbBoostSlider.transform.localPosition;
		rgbBoostSliderPos.x = -sliderValue * 0.96f + 0.48f;
		rgbBoostSlider.transform.localPosition = rgbBoostSliderPos;
	}

	public virtual void Main()
	{
	}

	/// <summary>
	/// Boo generator that produces the open-customize sequence. Each enumeration creates a new
	/// enumerator bound to the same owner.
	/// </summary>
	[Serializable]
	internal sealed class OpenCustomizeGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal CustomizeGUI owner;

		public OpenCustomizeGenerator(CustomizeGUI self_)
		{
			owner = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new OpenCustomizeEnumerator(owner);
		}

		[Serializable]
		internal sealed class OpenCustomizeEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal CustomizeGUI owner;

			public OpenCustomizeEnumerator(CustomizeGUI self_)
			{
				owner = self_;
			}

			/// <summary>
			/// _state steps through the sequence. On the first call it sets moveSpeed to 30, opens
			/// the main menu and waits 0.5 s. Next it starts levelSelect and waits another 0.5 s.
			/// Then it starts cusMenu and finishes. State 1 means the sequence is done, and later
			/// calls return false.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					owner.StartCoroutine_Auto(owner.levelSelect());
					return Yield(3, new WaitForSeconds(0.5f));
				case 3:
					owner.StartCoroutine_Auto(owner.cusMenu());
					YieldDefault(1);
					return false;
				default:
					owner.moveSpeed = 30;
					owner.mainMenu();
					return Yield(2, new WaitForSeconds(0.5f));
				}
			}
		}
	}
}
