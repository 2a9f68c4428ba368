/*
 * Plays the example's menu scene and checks what it leaves behind. Each test sets its start with
 * Host.Start or a Play helper, in some cases through a callback whose PlayerPrefs the menu then
 * reads. It then drives the menu with Host.Click, Drag and Hold, with Host.Wait between them. The
 * asserts read saved PlayerPrefs, fields of the returned CustomizeGUI, what Play reports as shown
 * or drawn, and Engine's recorded events. The waits between inputs let slides and fades run before
 * the next input or assert.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// What the menu scene does (first start, options, clear data, secret, level select, world change,
// world 6, ship change, base, pattern, boosters, zoom, start a level, return, music), played
// through the example's scene and clicks.
public class MenuTests
{
	[Fact]
	public void FirstStartSavesDefaultsShowsLoadingThenIntroThenMainMenu()
	{
		// After two seconds of a first start the defaults are saved, with 99.99 as the time of a
		// level not yet played.
		Host.Start(0);
		Host.Wait(2);
		Assert.Equal("cusMenu", Play.Gui.menuState);
		Assert.Equal(666, PlayerPrefs.GetInt("FirstTime"));
		Assert.Equal(3, PlayerPrefs.GetInt("ShipNum"));
		Assert.Equal(6, PlayerPrefs.GetInt("texture"));
		Assert.Equal(0.06f, PlayerPrefs.GetFloat("offset"));
		Assert.Equal(99.99f, PlayerPrefs.GetFloat("Level59Time"));
		Assert.True(Play.Drawn("loadingScreen"));
		Host.Wait(1.2f);
		Assert.False(Play.Drawn("loadingScreen"));
		CustomizeGUI c = Play.Gui;
		Host.Wait(1.5f);
		Assert.True(c.introAnimation.frame > 0);
		Host.Wait(3.5f);
		// The last argument is a precision, so the alpha only has to round to 1 at one decimal.
		Assert.Equal(1, Play.SharedMaterial("introCard").color.a, 1);
		Host.Wait(2.5f);
		Assert.True(Play.SharedMaterial("introCard").color.a <= 0);
		Host.Wait(0.8f);
		Assert.True(c.titleScreenMat.color.a > 0.5f);
		// The title must be clicked to reach the main menu; after that the intro object is gone,
		// so GameObject.Find returns null.
		Host.Click("Title");
		Host.Wait(1.2f);
		Assert.Equal("mainMenu", c.menuState);
		Assert.True(Play.Shows("levelSelect") && Play.Shows("options"));
		Assert.Null(GameObject.Find("Intro"));
	}

	[Fact]
	public void OptionsToggleSoundMusicAndSpeed()
	{
		CustomizeGUI c = Play.MainMenu();
		Host.Click("options");
		Host.Wait(1.2f);
		foreach (string b in new[] { "SFX", "music", "speed", "clearData", "secret" }) Assert.True(Play.Shows(b), b);
		Host.Click("SFX");
		Assert.Equal(0, PlayerPrefs.GetInt("Sfx"));
		Assert.Equal(0, c.sfxHighlight.material.GetColor("_TintColor").a);
		Assert.False(c.audio.enabled);
		// Clearing the recorded events lets the next assert see only what the second click caused.
		Engine.events.Clear();
		Host.Click("SFX");
		Assert.Equal(1, PlayerPrefs.GetInt("Sfx"));
		Assert.Contains("blip1 on GUI", Play.Events("sound"));
		Host.Click("music");
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		Assert.False(c.musicObj.audio.isPlaying);
		Host.Click("music");
		Assert.True(c.musicObj.audio.isPlaying);
		// The speed button steps to 2 and then wraps to 0; the fast button sets 2 directly and
		// puts its highlight texture on the speed material.
		Host.Click("speed");
		Assert.Equal(2, PlayerPrefs.GetInt("GameSpeed"));
		Host.Click("speed");
		Assert.Equal(0, PlayerPrefs.GetInt("GameSpeed"));
		Host.Click("fast");
		Assert.Equal(2, PlayerPrefs.GetInt("GameSpeed"));
		Assert.Same(c.speedHighlight[2], c.speedMat.mainTexture);
		Host.Click("X");
		Host.Wait(1.2f);
		Assert.Equal("mainMenu", c.menuState);
		Assert.True(Play.Shows("levelSelect"));
	}

	[Fact]
	public void ClearDataAsksThenNoKeepsAndYesRestoresDefaults()
	{
		CustomizeGUI c = Play.MainMenu();
		PlayerPrefs.SetInt("ShipNum", 5);
		PlayerPrefs.SetFloat("Level3Time", 10);
		Host.Click("options");
		Host.Wait(1.2f);
		Host.Click("clearData");
		Host.Wait(1.2f);
		Assert.True(Play.Shows("Yes") && Play.Shows("No"));
		Engine.events.Clear();
		Host.Click("No");
		Host.Wait(1.2f);
		// Events were cleared just before, so an empty list means answering No wrote no prefs.
		Assert.Empty(Play.Events("pref"));
		Assert.Equal("options", c.menuState);
		Assert.True(Play.Shows("clearData"));
		Host.Click("clearData");
		Host.Wait(1.2f);
		Host.Click("Yes");
		Host.Wait(1);
		// Yes puts back the defaults (ship 3, a level time of 99.99), and the menu's ship 3 is
		// back at the origin.
		Assert.Equal(3, PlayerPrefs.GetInt("ShipNum"));
		Assert.Equal(99.99f, PlayerPrefs.GetFloat("Level3Time"));
		Assert.Equal(3, c.shipNum);
		Assert.Equal(Vector3.zero, c.shipObj[3].transform.position);
		Assert.Equal(-1000, c.lsn[2].GetComponent<LSNScript1>().pantherHead.localPosition.z);
	}

	/// <summary>
	/// Taps the secret button the given number of times in a row, then lets 4.2 seconds pass before
	/// the caller checks the phase.
	/// </summary>
	static void Secret(int clicks)
	{
		for (int i = 0; i < clicks; i++) Host.Click("secret");
		Host.Wait(4.2f);
	}

	[Fact]
	public void SecretTapsGivePhaseOneThenTwo()
	{
		CustomizeGUI c = Play.MainMenu();
		Host.Click("options");
		Host.Wait(1.2f);
		// Two taps leave phase 0 and three raise it to 1; after a fresh main menu, seven taps
		// raise phase 1 to 2.
		Secret(2);
		Assert.Equal(0, PlayerPrefs.GetInt("GamePhase"));
		Secret(3);
		Assert.Equal(1, PlayerPrefs.GetInt("GamePhase"));
		Assert.Equal(0.71f, c.secretButton.transform.localPosition.x);
		Assert.Equal(0, c.secretState);
		Play.MainMenu();
		Host.Click("options");
		Host.Wait(1.2f);
		Secret(7);
		Assert.Equal(2, PlayerPrefs.GetInt("GamePhase"));
	}

	static void SaveWorldOne(int gamePhase)
	{
		// Only level 10 of world one is played (12.34 s, art count 101, panther flag); the rest of
		// 10 to 19 stay at 99.99, with the furthest level 14 and the current level 12.
		for (int i = 10; i < 20; i++) PlayerPrefs.SetFloat("Level" + i + "Time", 99.99f);
		PlayerPrefs.SetFloat("Level10Time", 12.34f);
		PlayerPrefs.SetInt("Level10ArtCount", 101);
		PlayerPrefs.SetInt("Level10PantherFlag", 1);
		PlayerPrefs.SetInt("MaxLevel", 14);
		PlayerPrefs.SetInt("Level", 12);
		PlayerPrefs.SetInt("GamePhase", gamePhase);
	}

	[Fact]
	public void LevelSelectShowsTheWorldsPlayedSlotsAndOpensCustomizing()
	{
		CustomizeGUI c = Play.MainMenu(1, () => SaveWorldOne(0));
		Host.Click("levelSelect");
		Host.Wait(1.5f);
		// levelSelect is filtered out because its name also starts with "level". In world one a
		// slot is its level minus ten: played level 10 shows as level0 and MaxLevel 14 as level4.
		Assert.Equal(new[] { "level0", "level4" }, Host.Clickable().Where(n => n.StartsWith("level") && n != "levelSelect"));
		LSAScript1 marks = c.lsa[0].GetComponent<LSAScript1>();
		Assert.True(marks.printOutput);
		// The three digit textures spell the art count 101 saved for level 10; slot 1 has no marks
		// because level 11 was not played.
		Assert.Equal(new[] { "digit1", "digit0", "digit1" }, new[] { marks.aRen, marks.bRen, marks.cRen }.Select(r => r.material.mainTexture.name));
		Assert.False(c.lsa[1].GetComponent<LSAScript1>().printOutput);
		// The first click on a slot leaves the menu in levelSelect; only a second click opens
		// customizing, at level 14.
		Host.Click("level4");
		Assert.Equal("levelSelect", c.menuState);
		Host.Click("level4");
		Host.Wait(1.5f);
		Assert.Equal("cusMenu", c.menuState);
		Assert.Equal(14, c.level);
		Host.Click("X");
		Host.Wait(1.5f);
		Host.Click("X");
		Host.Wait(1.5f);
		Assert.Equal("mainMenu", c.menuState);
	}

	[Fact]
	public void WorldChangeSlidesBackgroundsAndRefillsSlots()
	{
		CustomizeGUI c = Play.MainMenu(2, () =>
		{
			SaveWorldOne(2);
			PlayerPrefs.SetInt("CinemaState", 2);
		});
		Assert.Equal(1, c.worldNum);
		// From world 1 the right arrow lands straight on world 6; the background, title and fog
		// change at the click.
		Host.Click("select_R");
		Assert.Equal(6, c.worldNum);
		Assert.Same(c.bg[6], c.bgMat[1].mainTexture);
		Assert.Same(c.LStitle_texes[6], c.LStitle.mainTexture);
		Assert.Equal(c.worldFog[6], RenderSettings.fogColor);
		Assert.Equal(c.worldFog[6], RenderSettings.ambientLight);
		// The new background starts on the second plane, off to the right; after the slide the
		// first plane sits at 0 with world 6's texture.
		Assert.True(c.bgObj[1].transform.localPosition.x > 10);
		Host.Wait(1.5f);
		Assert.Equal(0, c.bgObj[0].transform.localPosition.x);
		Assert.Same(c.bg[6], c.bgMat[0].mainTexture);
		Assert.Equal(new[] { "level5", "level6" }, Host.Clickable().Where(n => n.StartsWith("level") && n != "levelSelect"));
		// Dragging a slot 120 pixels to the left goes back to world 1.
		Host.Drag("level5", -120);
		Host.Wait(1.5f);
		Assert.Equal(1, c.worldNum);
		Host.Click("select_L");
		Host.Wait(1.5f);
		Assert.Equal(0, c.worldNum);
		// At world 0 the left arrow changes nothing instead of wrapping.
		Host.Click("select_L");
		Assert.Equal(0, c.worldNum);
	}

	[Fact]
	public void WorldSixOpensTutorialsAndLoadsCinematics()
	{
		CustomizeGUI c = Play.MainMenu(2, () =>
		{
			PlayerPrefs.SetInt("Level", 60);
			PlayerPrefs.SetInt("TutorialState", 2);
			PlayerPrefs.SetInt("CinemaState", 5);
		});
		Assert.Equal(6, c.worldNum);
		// Level 60 puts the menu on world 6. As before, a slot needs two clicks, and slot 1 opens
		// level 61 (world times ten plus slot) with ship 10.
		Host.Click("level1");
		Host.Click("level1");
		Host.Wait(1.5f);
		Assert.Equal("cusMenu", c.menuState);
		Assert.Equal(61, c.level);
		Assert.Equal(10, c.shipNum);
		Host.Click("X");
		Host.Wait(1.5f);
		Host.Click("level7");
		Host.Click("level7");
		Host.Wait(2);
		Assert.Equal(67, PlayerPrefs.GetInt("Level"));
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void ShipChangeSlidesTheNextShipInWithItsLook()
	{
		CustomizeGUI c = Play.CustomizeMenu();
		Host.Click("select_R");
		Host.Wait(1);
		Assert.Equal(4, c.shipNum);
		// The outgoing ship is parked at z -100 and the incoming one sits at the origin, with its
		// own texture on _MultTex.
		Assert.Equal(-100, c.shipObj[3].transform.position.z);
		Assert.Equal(Vector3.zero, c.shipObj[4].transform.position);
		Assert.Same(c.shipAO[4], c.shipMat.GetTexture("_MultTex"));
		Host.Drag("shipButton", -120);
		Host.Wait(1);
		Assert.Equal(3, c.shipNum);
		Assert.Same(c.shipAO[3], c.shipMat.GetTexture("_MultTex"));
		Assert.Equal(-100, c.shipObj[4].transform.position.z);
		// Four steps left from ship 3 go 2, 1, 0, 10, so ship numbers wrap over 0 to 10; one step
		// right from 10 wraps back to 0.
		for (int i = 0; i < 4; i++)
		{
			Host.Click("select_L");
			Host.Wait(1);
		}
		Assert.Equal(10, c.shipNum);
		// The artifact info sits at y 0.19 for ship 10 and is moved to y 100 for ship 0.
		Assert.Equal(0.19f, c.cusArtifactInfo.transform.localPosition.y);
		Assert.Equal(new Color(0, 0, 0, 1), c.boostMat.GetColor("_Emission"));
		Host.Click("select_R");
		Host.Wait(1);
		Assert.Equal(0, c.shipNum);
		Assert.Equal(100, c.cusArtifactInfo.transform.localPosition.y);
	}

	[Fact]
	public void BaseSlidersSetTheShipsBaseColour()
	{
		CustomizeGUI c = Play.Submenu("base", () =>
		{
			PlayerPrefs.SetFloat("BaseColor_G", 0.25f);
			PlayerPrefs.SetFloat("PatColor_B", 0.75f);
		});
		Assert.Equal("base", c.menuState);
		// The knobs are placed from the saved colour.
		Assert.Equal(0.24f, c.gBaseSlider.transform.localPosition.x, 4);
		// A drag of -155 equals Pixel(0) in the booster test (85 - 240), so red becomes 0 and its
		// knob goes to 0.48.
		Host.Drag("r_base", -155);
		Assert.Equal(0, c.shipMat.color.r, 3);
		Assert.Equal(0.48f, c.rBaseSlider.transform.localPosition.x, 3);
		// Past the bar's end the knob stops at the end.
		Host.Drag("g_base", 220);
		// 220 is (220 + 155) / 310 ≈ 1.21 of the bar, clamped to 1. Green is 1 and its knob sits
		// at -0.48, while blue, untouched, keeps its 0.4 default.
		Assert.Equal(1, c.shipMat.color.g, 3);
		Assert.Equal(-0.48f, c.gBaseSlider.transform.localPosition.x, 3);
		Assert.Equal(0.4f, c.shipMat.color.b, 3);
		Host.Click("pattern");
		Host.Wait(1.2f);
		// On the pattern menu the knobs follow the pattern colour: the saved blue of 0.75 gives
		// 0.48 - 0.72 = -0.24.
		Assert.Equal(-0.24f, c.bPatSlider.transform.localPosition.x, 4);
	}

	[Fact]
	public void PatternBrowserScrollsPicksAndTheSlidersColour()
	{
		CustomizeGUI c = Play.Submenu("pattern");
		Assert.Equal("pat", c.menuState);
		Host.Drag("r_pat", -155);
		Assert.Equal(0, c.shipMat.GetColor("_DecalColor").r, 3);
		// The switcher swaps the two colours: base red takes the pattern's 0 and pattern red takes
		// the base's 0.4.
		Host.Click("colorSwitcher");
		Assert.Equal(0, c.shipMat.color.r, 3);
		Assert.Equal(0.4f, c.shipMat.GetColor("_DecalColor").r, 3);
		Host.Click("patMenuToggle");
		Host.Wait(1.2f);
		Assert.Equal("browser", c.patSubState);
		Host.Drag("texThumb(Clone)", -300);
		Host.Wait(1);
		float x = c.patternList.transform.localPosition.x;
		// A 300-pixel drag to the left scrolls the list within its range; a 900-pixel drag to the
		// right stops at -3.1, the list's start.
		Assert.True(x < -4 && x >= -51, "list x " + x);
		Host.Drag("texThumb(Clone)", 900);
		Host.Wait(1);
		Assert.Equal(-3.1f, c.patternList.transform.localPosition.x, 3);
		GameObject thumb = Host.Find("texThumb(Clone)");
		Host.Click("texThumb(Clone)");
		// The texture is read through the thumb's texNum, using the thumb found before the click.
		Texture picked = c.texes[thumb.GetComponent<ThumbScript>().texNum];
		Assert.Same(picked, c.shipMat.GetTexture("_DecalTex"));
		Assert.Same(picked, c.patThumbColor.mainTexture);
		Host.Drag("offsetBox", -57.5f);
		Assert.Equal(0.97f, c.shipMat.GetTextureOffset("_DecalTex").x, 2);
		Assert.Equal("browser", c.patSubState);
		// Dragging the offset box stays in the browser; a plain click on it goes back to the
		// colour view.
		Host.Click("offsetBox");
		Assert.Equal("color", c.patSubState);
	}

	[Fact]
	public void BoosterSliderSetsTheHueOnAllBoosterMaterials()
	{
		CustomizeGUI c = Play.Submenu("boosters", () =>
		{
			PlayerPrefs.SetFloat("BoostColor_R", 0);
			PlayerPrefs.SetFloat("BoostColor_G", 0);
			PlayerPrefs.SetFloat("BoostColor_B", 1);
		});
		Assert.Equal("booster", c.menuState);
		// The knob is put back from the saved colour: blue sits a third along.
		Assert.Equal(0.333f, c.sliderValue);
		// This is the same knob rule as the base sliders: 0.48 - 0.96 × 0.333.
		Assert.Equal(0.48f - 0.96f * 0.333f, c.rgbBoostSlider.transform.localPosition.x);
		// The bar runs from pixel 85 to 395: a quarter of the way is blue with half red.
		float Pixel(float value) => 85 + 310 * value - 240;
		// Pixel(0.25) = 85 + 77.5 - 240 = -77.5. Against the hue (0.5, 0, 1), the expected boost
		// colour is mixed half with white, the burst is 0.6 of the hue plus 0.4, and the flare is
		// the hue halved with alpha 0.5.
		Host.Drag("RGB_boost", Pixel(0.25f));
		Play.Near(new Color(0.749f, 0.5f, 1, 1), c.boostMat.GetColor("_Emission"));
		Play.Near(new Color(0.699f, 0.4f, 1, 1), c.burstMat.GetColor("_Emission"));
		Play.Near(new Color(0.249f, 0, 0.5f, 0.5f), c.flareMat.GetColor("_TintColor"));
		// The hue by sixths: red at the start, cyan half way, orange near the end.
		Host.Drag("RGB_boost", Pixel(0));
		Play.Near(new Color(1, 0, 0, 1), c.boosterColor);
		Host.Drag("RGB_boost", Pixel(0.5f));
		Play.Near(new Color(0, 1, 1, 1), c.boosterColor);
		// The sixths put red at 0, magenta at 1, blue at 2, cyan at 3, yellow at 5 and red again
		// at 6. 0.9 is 5.4 sixths, 0.4 of the way from yellow to red, so green drops to 0.6.
		Host.Drag("RGB_boost", Pixel(0.9f));
		Play.Near(new Color(1, 0.6f, 0, 1), c.boosterColor);
	}

	[Fact]
	public void ZoomTurnsTheShipAndReturns()
	{
		CustomizeGUI c = Play.CustomizeMenu();
		// The rotate button's world position is turned into a screen point so the press lands on
		// it; one frame held down enters zoom.
		Vector3 at = Camera.main.WorldToScreenPoint(c.roButton.transform.position);
		Input.mousePosition = at;
		Input.mouseHeld = true;
		Engine.Frame(Host.Frame);
		Assert.Equal("zoom", c.menuState);
		float before = c.shipObj[3].transform.localEulerAngles.y;
		for (int i = 1; i <= 10; i++)
		{
			Input.mousePosition = at + new Vector3(10 * i, 0, 0);
			Engine.Frame(Host.Frame);
		}
		// 10 pixels a frame turn the ship 12 degrees a frame.
		Assert.Equal(120, (before - c.shipObj[3].transform.localEulerAngles.y + 360) % 360, 0);
		Input.mouseHeld = false;
		Host.Wait(1.5f);
		Assert.Equal("cusMenu", c.menuState);
		Host.Hold("shipButton", 0.7f);
		// The hold zoomed; letting go returns at once, with no wait.
		Assert.Equal("zoom", c.oldState);
		Assert.Equal("cusMenu", c.menuState);
	}

	[Fact]
	public void StartingALevelSavesTheShipAndLoads()
	{
		CustomizeGUI c = Play.CustomizeMenu();
		Host.Click("select_R");
		Host.Wait(1);
		// V starts the level. After 1.6 s the ship and its look are saved (base red still at its
		// 0.4 default) and the loading screen is drawn; scene 2 loads 0.3 s later.
		Host.Click("V");
		Host.Wait(1.6f);
		Assert.Equal(4, PlayerPrefs.GetInt("ShipNum"));
		Assert.Equal(0.4f, PlayerPrefs.GetFloat("BaseColor_R"));
		Assert.True(PlayerPrefs.HasKey("texScroll") && PlayerPrefs.HasKey("offset"));
		Assert.True(Play.Drawn("loadingScreen"));
		Host.Wait(0.3f);
		Assert.Equal(2, Application.loadedLevel);
		Assert.NotNull(GameObject.Find("MusicSource(Clone)"));

		// With CinemaState 1 the same start loads scene 1. With ship 10 it plays only blip4 and
		// loads scene 0.
		c = Play.CustomizeMenu(() => PlayerPrefs.SetInt("CinemaState", 1));
		Host.Click("V");
		Host.Wait(2);
		Assert.Equal(1, Application.loadedLevel);

		c = Play.CustomizeMenu();
		for (int i = 0; i < 4; i++)
		{
			Host.Click("select_L");
			Host.Wait(1);
		}
		Assert.Equal(10, c.shipNum);
		Engine.events.Clear();
		Host.Click("V");
		Host.Wait(2);
		Assert.Equal(new[] { "blip4 on GUI" }, Play.Events("sound"));
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void ReturningFromALevelSkipsTheIntro()
	{
		CustomizeGUI c = Play.MainMenu(1);
		Assert.Equal("mainMenu", c.menuState);
		Assert.True(Play.Shows("levelSelect"));
		Assert.Null(GameObject.Find("Intro"));
		Assert.Equal(0, PlayerPrefs.GetInt("Quit"));

		// Level 23 and MaxLevel 23 reopen the menu on level select in world 2 with slot 3 shown.
		// In both cases Quit stays at 0.
		c = Play.MainMenu(2, () =>
		{
			PlayerPrefs.SetInt("Level", 23);
			PlayerPrefs.SetInt("MaxLevel", 23);
		});
		Assert.Equal("levelSelect", c.menuState);
		Assert.Equal(2, c.worldNum);
		Assert.True(Play.Shows("level3"));
		Assert.Equal(0, PlayerPrefs.GetInt("Quit"));
	}

	[Fact]
	public void MenuMusicPlaysTheIntroThenLoopsUnlessOff()
	{
		Host.Start(0);
		// FirstTime is given the 666 that a first start saves.
		PlayerPrefs.SetInt("FirstTime", 666);
		Host.Wait(4);
		// The intro clip plays once; 12 seconds later the looping clip has replaced it.
		AudioSource music = GameObject.Find("MusicSource(Clone)").audio;
		Assert.Equal("intro", music.clip.name);
		Assert.False(music.loop);
		Host.Wait(12);
		Assert.Equal("intro loop", music.clip.name);
		Assert.True(music.loop && music.isPlaying);

		Host.Start(0);
		PlayerPrefs.SetInt("FirstTime", 666);
		PlayerPrefs.SetInt("Music", 0);
		Host.Wait(16);
		// Sound events read "clip on object", so no event ending with the music object's name
		// means nothing played on it with music off.
		Assert.DoesNotContain(Play.Events("sound"), s => s.EndsWith("on MusicSource(Clone)"));
	}
}
