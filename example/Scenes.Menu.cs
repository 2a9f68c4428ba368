// Scene 0, the main menu. The UI hangs under "Cam/Main Camera" (34° field of view, 480x320), so the
// code's camera-local positions decide what shows: at local z 3 an object is on screen while
// |x| < 1.37 and |y| < 0.92, at z 14 while |x| < 6.4.
using UnityEngine;

public static partial class Scenes
{
	static GameObject Button(string name, Transform parent, float x, float y, float z, float w, float h, bool lying = false)
	{
		GameObject go = Obj(name, parent, x, y, z);
		Rend(go);
		if (lying) Box(go, w, 0.01f, h);
		else Box(go, w, h, 0.01f);
		return go;
	}

	static GameObject Slider(string bar, string knob, Transform parent, float y, Material m, out GameObject knobObj)
	{
		// The bar spans 310 of 480 pixels at depth 9.18; its local x runs from 0.48 (left) to -0.48 (right).
		GameObject go = Obj(bar, parent, -17, y, 9.18f);
		// The negative x scale mirrors the bar, which is why its local x runs from left to right
		// as 0.48 to -0.48. The 0.96-wide box becomes 5.43 wide, and 5.43 of the 8.4 visible at
		// this depth is the 310 of 480 pixels.
		go.transform.localScale = new Vector3(-5.66f, 1, 1);
		Rend(go, m);
		Box(go, 0.96f, 0.3f, 0.01f);
		knobObj = Obj(knob, go.transform);
		// The knob starts at the middle of the bar.
		knobObj.transform.localPosition = Vector3.zero;
		Rend(knobObj, m);
		return go;
	}

	static GameObject[] Row(string name, Transform parent, int count, float x)
	{
		GameObject[] row = new GameObject[count];
		// Integer division puts items 0 to 4 at x and items 5 to 9 three units to the left. For
		// lsn, with x 0.6, that is 0.6 and -2.4. Every item sits at z 1000.
		for (int i = 0; i < count; i++) row[i] = Obj(name + i, parent, x - i / 5 * 3, 0, 1000);
		return row;
	}

	static void Menu()
	{
		GameObject gui = Obj("GUI");
		gui.AddComponent<AudioSource>();
		CustomizeGUI c = gui.AddComponent<CustomizeGUI>();
		// Depends on Host.Start setting iPhone before it loads the scene.
		if (Host.iPhone) c.device = DevType.iPhone;
		c.blip1 = Clip("blip1", 0.2f);
		c.blip2 = Clip("blip2", 0.2f);
		c.blip3 = Clip("blip3", 0.2f);
		c.blip4 = Clip("blip4", 0.2f);
		c.startSound = Clip("startSound", 1);

		// With a field of view of 34°, the half-height at depth d is about 0.306·d and the
		// half-width 0.459·d, which gives the header's bounds.
		Transform cam = Cam(Obj("Main Camera", Obj("Cam", null, 0, 33.6f, -40).transform), 34).transform;

		GameObject loading = Obj("Loading");
		c.loadingScript = loading.AddComponent<LoadingScript>();
		c.loadingScript.loadingScreen = Tex("loadingScreen");

		GameObject intro = c.introObj = Obj("Intro", null, 0, 0, -300);
		c.introAnimation = intro.AddComponent<intro_play>();
		c.introAnimation.introCam = Obj("IntroCam", intro.transform);
		Cam(c.introAnimation.introCam, 34);
		// The intro camera starts inactive.
		c.introAnimation.introCam.active = false;
		GameObject flipbook = Obj("flipbook", intro.transform, 0, 0, 5);
		Rend(flipbook, Mat("introFlipbook"));
		Quad(flipbook);
		c.introAnimation.introAtlas = flipbook.AddComponent<textureAtlas_Pix>();
		GameObject card = Obj("introCard", intro.transform, 0, 0, 4);
		// The intro card starts fully transparent (alpha 0).
		Rend(card, Mat("introCard")).sharedMaterial.color = new Color(1, 1, 1, 0);
		c.introAnimation.introFade = card.AddComponent<intro_fadeCard>();
		c.introAnimation.introFade.bg = Obj("introCardBG", intro.transform, 0, 0, 6);
		Rend(c.introAnimation.introFade.bg, Mat("introCardBG"));
		Rend(Obj("introBackground", intro.transform, 0, 0, 7), c.introBG = Mat("introBG"));
		Rend(Obj("logo", intro.transform, 0, 1, 4), c.logoMat = Mat("logo"));

		// The title stands in the world where the main-menu camera sees it, near the top of the screen.
		c.title = Button("Title", null, 0, 26.241f, -281.55f, 1.6f, 0.3f);
		// The title is tilted 27° about x.
		c.title.transform.localEulerAngles = new Vector3(27, 0, 0);
		c.title.renderer.sharedMaterial = c.titleScreenMat = Mat("titleScreen");

		// The main menu and options lie turned -90° about x: a child's local y is depth, z is up.
		GameObject main = c.mainMenuObj = Obj("mainMenuObj", cam, 0, -0.55f, -1);
		main.transform.localEulerAngles = new Vector3(-90, 0, 0);
		Transform m = main.transform;
		c.playButton = Button("levelSelect", m, 0, 3.2f, 0.52f, 0.6f, 0.14f, true);
		c.optionsButton = Button("options", m, 0, 3.2f, 0.286f, 0.6f, 0.14f, true);
		c.speedButton = Button("speed", m, 1.785f, 3.2f, 0.64f, 0.45f, 0.14f, true);
		Button("slow", c.speedButton.transform, 0.35f, 0, 0, 0.18f, 0.14f, true);
		Button("medium", c.speedButton.transform, 0.55f, 0, 0, 0.18f, 0.14f, true);
		Button("fast", c.speedButton.transform, 0.75f, 0, 0, 0.18f, 0.14f, true);
		c.speedMat = c.speedButton.renderer.sharedMaterial;
		c.sfxButton = Button("SFX", m, 1.785f, 3.2f, 0.46f, 0.45f, 0.14f, true);
		c.sfxHighlight = Rend(Obj("sfxHighlight", c.sfxButton.transform), Mat("sfxHighlight"));
		c.musicButton = Button("music", m, 1.785f, 3.2f, 0.28f, 0.45f, 0.14f, true);
		c.musicHighlight = Rend(Obj("musicHighlight", c.musicButton.transform), Mat("musicHighlight"));
		c.clearDataButton = Button("clearData", m, 1.785f, 3.2f, 0.1f, 0.45f, 0.14f, true);
		// Yes and No are children of areYouSure, so they show or hide with it.
		c.areYouSure = Obj("areYouSure", m, 4.4f, 3.2f, 0.4f);
		Button("Yes", c.areYouSure.transform, -0.3f, 0, -0.15f, 0.3f, 0.14f, true);
		Button("No", c.areYouSure.transform, 0.3f, 0, -0.15f, 0.3f, 0.14f, true);
		c.secretButton = Button("secret", m, 1.785f, 3.2f, 1, 0.15f, 0.12f, true);

		// At depth 3 the visible y stops at ±0.92, so the centres of customize (y 1) and of Ro, X
		// and V (y -1) start just off screen, and ScreenPoint gives null for them.
		c.customizeButton = Button("customize", cam, 0, 1, 3, 0.6f, 0.15f);
		c.roButton = Button("Ro", cam, 0, -1, 3, 0.3f, 0.15f);
		c.optionsX = Button("X", cam, -0.707f, -1, 3, 0.5f, 0.7f);
		// X gets a negative x scale, so it is V mirrored.
		c.optionsX.transform.localScale = new Vector3(-0.5f, 0.22f, 0.22f);
		c.optionsV = Button("V", cam, 0.707f, -1, 3, 0.5f, 0.7f);
		c.optionsV.transform.localScale = new Vector3(0.5f, 0.22f, 0.22f);
		// At depth 14 the visible x stops at ±6.4, so both select arrows at ±6.51 start off
		// screen.
		c.selectL = Button("select_L", cam, -6.51f, 0.18f, 14, 0.8f, 0.8f);
		c.selectR = Button("select_R", cam, 6.51f, 0.18f, 14, 0.8f, 0.8f);
		// The selection object is parked 100 units up. Its flicker child carries a 0.3 s and a 1 s
		// clip.
		c.selectionObj = Obj("selection", null, 0, 100, 0);
		c.selectionSubObj = Obj("selectionSub", c.selectionObj.transform);
		Rend(c.selectionSubObj, Mat("selection"));
		Animation flicker = c.selectionSubObj.AddComponent<Animation>();
		flicker.AddClip(new AnimationClip("selectionFlicker", 0.3f), "selectionFlicker");
		flicker.AddClip(new AnimationClip("selectionSlowFlicker", 1), "selectionSlowFlicker");

		// Level select: ten slots in two columns of five under "levels", with their time, artifact,
		// tutorial and cinematic displays.
		GameObject ls = c.levelSelectObj = Obj("levelSelectObj", cam, 160, 0, 40);
		ls.transform.localEulerAngles = new Vector3(-90, 0, 0);
		Transform levels = Obj("levels", ls.transform, 1.5f, 0, 1.1f).transform;
		c.levelBox = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			// All ten level boxes sit at z 1000 inside levels.
			c.levelBox[i] = Button("level" + i, levels, 0, 0, 1000, 2.5f, 0.5f, true);
		}
		// The same eleven digit textures go to each lsn and lsa script and to cusAScript.
		Texture2D[] digits = Texes("digit", 11);
		c.lsn = Row("lsn", levels, 10, 0.6f);
		c.lsa = Row("lsa", levels, 10, 0.2f);
		for (int i = 0; i < 10; i++)
		{
			LSNScript1 n = c.lsn[i].AddComponent<LSNScript1>();
			n.texes = digits;
			n.wRen = Rend(Obj("w", c.lsn[i].transform, 0, 0, 0));
			n.xRen = Rend(Obj("x", c.lsn[i].transform, 0.1f, 0, 0));
			n.yRen = Rend(Obj("sep", c.lsn[i].transform, 0.2f, 0, 0));
			n.zRen = Rend(Obj("z", c.lsn[i].transform, 0.3f, 0, 0));
			n.zzRen = Rend(Obj("zz", c.lsn[i].transform, 0.4f, 0, 0));
			n.pantherHead = Obj("pantherHead", c.lsn[i].transform, 0.6f, 0, 0).transform;
			LSAScript1 a = c.lsa[i].AddComponent<LSAScript1>();
			a.texes = digits;
			a.aRen = Rend(Obj("a", c.lsa[i].transform, 0, 0, 0));
			a.bRen = Rend(Obj("b", c.lsa[i].transform, 0.2f, 0, 0));
			a.cRen = Rend(Obj("c", c.lsa[i].transform, 0.4f, 0, 0));
		}
		c.lst = Row("lst", levels, 10, 0.8f);
		// Only five cinematic slots, all at x -2.2.
		c.lsc = Row("lsc", levels, 5, -2.2f);
		Rend(Obj("LStitle", ls.transform, 0, 0, 2.5f), c.LStitle = Mat("LStitle"));
		c.LStitle_texes = Texes("worldTitle", 7);
		c.bg = Texes("worldBackground", 7);
		c.bgMat = new[] { Mat("background0"), Mat("background1") };
		c.bgObj = new GameObject[2];
		// The two backgrounds are 98 apart in x, at y -60.
		for (int i = 0; i < 2; i++) Rend(c.bgObj[i] = Obj("background" + i, ls.transform, 98 * i, -60, 0), c.bgMat[i]);
		// Seven fog colours, the same count as the seven world titles and backgrounds.
		c.worldFog = new[] { new Color(0.5f, 0.6f, 0.8f), new Color(0.8f, 0.5f, 0.3f), new Color(0.1f, 0.1f, 0.2f), new Color(0.4f, 0.8f, 0.5f),
			new Color(0.9f, 0.9f, 1), new Color(0.2f, 0.1f, 0.1f), new Color(0.3f, 0.3f, 0.3f) };
		c.platformMat = Mat("platform");

		// Customising: the ships at the world origin, the tabs at the top, sliders, pattern browser.
		c.shipMat = Mat("ship");
		c.boostMat = Mat("booster");
		c.burstMat = Mat("burst");
		c.flareMat = Mat("flare");
		c.shipObj = new GameObject[11];
		for (int i = 0; i < 11; i++)
		{
			// Eleven ships share one position and shipMat, each with a booster 2 units behind it;
			// there are eleven shipAO textures.
			c.shipObj[i] = Obj("ship" + i, null, 0, 0, -100);
			Rend(c.shipObj[i], c.shipMat);
			Rend(Obj("booster", c.shipObj[i].transform, 0, 0, -2), c.boostMat);
		}
		c.shipAO = Texes("shipAO", 11);
		// A box with no renderer, 8x4x8, at the world origin around the ships.
		Box(Obj("shipButton"), 8, 4, 8);

		Transform tabs = Obj("tabs", cam, 0, 0.4f, 0).transform;
		c.@base = Button("base", tabs, -2.835f, 4, 14, 0.8f, 0.3f, true);
		c.pattern = Button("pattern", tabs, 0, 4, 14, 0.8f, 0.3f, true);
		c.boosters = Button("boosters", tabs, 2.835f, 4, 14, 0.8f, 0.3f, true);
		// The tabs are turned -90° so their lying boxes face the camera.
		foreach (GameObject tab in new[] { c.@base, c.pattern, c.boosters }) tab.transform.localEulerAngles = new Vector3(-90, 0, 0);
		c.menuTab = Obj("menuTab", tabs, 0, 4, 14.1f);
		Rend(c.menuTab, c.menuTabColor = Mat("menuTab"));

		c.sliderMat = Mat("slider");
		c.rBase = Slider("r_base", "r_baseKnob", cam, -1.2f, c.sliderMat, out c.rBaseSlider);
		c.gBase = Slider("g_base", "g_baseKnob", cam, -1.6f, c.sliderMat, out c.gBaseSlider);
		c.bBase = Slider("b_base", "b_baseKnob", cam, -2, c.sliderMat, out c.bBaseSlider);
		c.rPat = Slider("r_pat", "r_patKnob", cam, -1.2f, c.sliderMat, out c.rPatSlider);
		c.gPat = Slider("g_pat", "g_patKnob", cam, -1.6f, c.sliderMat, out c.gPatSlider);
		c.bPat = Slider("b_pat", "b_patKnob", cam, -2, c.sliderMat, out c.bPatSlider);
		c.rgbBoost = Slider("RGB_boost", "RGB_boostKnob", cam, -1.6f, c.sliderMat, out c.rgbBoostSlider);

		// The pattern selector: offsetBox spans pixels 24 to 139 at depth 6.28; the toggle sits above it.
		c.patternSelector = Obj("patternSelector", cam, -10, 0.3f, 6.28f);
		// Scaled by 1.437, the 0.96 box is 1.38 wide. At depth 6.28 one unit is about 83 pixels,
		// so it covers 115 pixels (24 to 139). The selector itself starts at x -10, off screen.
		GameObject offsetBox = Button("offsetBox", c.patternSelector.transform, 0, 0, 0, 0.96f, 0.25f);
		offsetBox.transform.localScale = new Vector3(-1.437f, 1, 1);
		c.offsetSlider = Obj("offsetKnob", offsetBox.transform);
		Rend(Obj("patThumb", c.patternSelector.transform, 0, -0.5f, 0), c.patThumbColor = Mat("patThumb"));
		GameObject toggle = Button("patMenuToggle", c.patternSelector.transform, 0, 0.6f, 0, 0.6f, 0.25f);
		toggle.renderer.sharedMaterial = c.patternMenuButtonMat = Mat("patternMenuButton");
		c.patternMenuButtonTex = Texes("patternMenuButton", 2);
		c.patColorSwitcher = Button("colorSwitcher", cam, -8, 0, 9.18f, 0.8f, 0.8f);
		c.patColorSwitcher.renderer.sharedMaterial = c.patColorSwitcherPat = Mat("patColorSwitcherPat");
		Rend(Obj("switcherMain", c.patColorSwitcher.transform, 0.2f, 0, 0), c.patColorSwitcherMain = Mat("patColorSwitcherMain"));
		c.patternList = Obj("patternList", Obj("patternBrowser", cam, 0, -0.6f, 0).transform, -3.1f, -3, 13);
		c.thumbListTrans = c.patternList.transform;
		c.patHighLight = Obj("patHighLight", c.patternList.transform);
		// 108 pattern textures, with 108 renderer slots for their thumbnails.
		c.texes = Texes("pattern", 108);
		c.thumbRen = new Renderer[108];
		GameObject thumb = Obj("texThumb");
		Rend(thumb, Mat("thumb"));
		Box(thumb, 1, 0.01f, 1);
		thumb.AddComponent<ThumbScript>();
		// texThumb is a template with a lying 1x1 box and ThumbScript, kept as thumbPF.
		Engine.MakeAsset(thumb);
		c.thumbPF = thumb.transform;

		// Parked 100 units up, off screen.
		c.cusArtifactInfo = Obj("cusArtifactInfo", cam, -1.8f, 100, 14);
		c.cusAScript = c.cusArtifactInfo.AddComponent<CusAScript>();
		c.cusAScript.texes = digits;
		c.cusAScript.texesShad = Texes("digitShadow", 11);
		string[] places = { "hundred", "ten", "digit", "one", "eight", "zero" };
		Renderer[] r = new Renderer[12];
		// i % 6 picks the place and the x step of 0.3; i from 6 on adds "Shadow" and goes 0.05
		// deeper. For example, i = 7 gives "tenShadow" at x 0.3, z 0.05.
		for (int i = 0; i < 12; i++) r[i] = Rend(Obj(places[i % 6] + (i < 6 ? "" : "Shadow"), c.cusArtifactInfo.transform, 0.3f * (i % 6), 0, i < 6 ? 0 : 0.05f));
		// r[0] to r[5] are the values and r[6] to r[11] their shadows, in the order of places.
		c.cusAScript.hundredValue = r[0]; c.cusAScript.tenValue = r[1]; c.cusAScript.digitValue = r[2];
		c.cusAScript.oneObj = r[3]; c.cusAScript.eightObj = r[4]; c.cusAScript.zeroObj = r[5];
		c.cusAScript.hundredValueShadow = r[6]; c.cusAScript.tenValueShadow = r[7]; c.cusAScript.digitValueShadow = r[8];
		c.cusAScript.oneObjShadow = r[9]; c.cusAScript.eightObjShadow = r[10]; c.cusAScript.zeroObjShadow = r[11];
		c.speedHighlight = Texes("speedHighlight", 3);
	}
}
