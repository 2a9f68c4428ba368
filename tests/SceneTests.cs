/*
 * These tests start scenes by index (2 for help, 5 for credits, 1 for the level) with Host.Start,
 * advance time with Host.Wait or Step, and place objects with Set. They then assert on
 * Engine.drawn, Engine.events, PlayerPrefs, materials, meshes and transforms. The helpers wrap
 * Host.Find and Host.Named lookups. Each test restarts the world before reading anything, and
 * values are checked only after waits long enough for the scripts to have run.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The help screens, the credits and the level's effects (music, bursts, blocks, artifacts,
// sides and debris, flares, motion, textures, displays, links), played through the example's scenes; the level's own game play is not in these files, so Host.Set moves things.
public class SceneTests
{
	static T Get<T>(string name) where T : Component
	{
		// This yields null when NAME has no such component, which the block test relies on before
		// a collider exists.
		return Host.Find(name).GetComponent<T>();
	}

	static Vector3 Pos(string name)
	{
		return Host.Find(name).transform.position;
	}

	static void Near(Vector3 expected, Vector3 actual, float tolerance = 1e-3f)
	{
		// Positions come out of many float steps, so they are compared by distance, within 1e-3
		// unless a tolerance is given.
		Assert.True((expected - actual).magnitude < tolerance, "expected " + expected + ", was " + actual);
	}

	/// <summary>One frame.</summary>
	static void Step()
	{
		Host.Wait(Host.Frame);
	}

	/// <summary>What the level's game play would do: put NAME at x, y, z.</summary>
	static void Set(string name, float x, float y, float z)
	{
		// Host.Set takes strings; the invariant culture writes 1.4 with a dot whatever the
		// machine's locale.
		Host.Set(name, "position", new[] { x, y, z }.Select(v => v.ToString(System.Globalization.CultureInfo.InvariantCulture)).ToArray());
	}

	static string Tex(string name)
	{
		// The null-conditional gives null for a material with no texture rather than throwing.
		return Get<Renderer>(name).sharedMaterial.mainTexture?.name;
	}

	static Vector2[] Uv(string name)
	{
		return Get<MeshFilter>(name).sharedMesh.uv;
	}

	static bool Gone(string name)
	{
		return !Host.Named(name).Any();
	}

	static void Faces(string name)
	{
		Transform t = Host.Find(name).transform;
		// An object faces the camera when its forward equals the unit vector from it to the
		// camera.
		Near((Camera.main.transform.position - t.position).normalized, t.forward);
	}

	/// <summary>A credits page as the player reads it: the codes left out.</summary>
	static string Page(string page)
	{
		// A character from <>@# followed by two digits, and any * or $, is removed; & becomes ©.
		// For example, "<12Hi*&" reads "Hi©".
		return Regex.Replace(page, @"[<>@#]\d\d|[*$]", "").Replace("&", "©");
	}

	static void Level(int level = 0)
	{
		Host.Start(1);
		// The pref is written after Start but before any wait, so the level's scripts see it once
		// frames run.
		PlayerPrefs.SetInt("Level", level);
	}

	[Fact]
	public void HelpScreensStepOnTapsAfterTheirDelayThenLoadTheLevel()
	{
		Host.Start(2);
		// There are three screens, help0 to help2, each drawn alone over the full 480 by 320 rect.
		for (int n = 0; n < 3; n++)
		{
			Host.Wait(1);
			Assert.Equal(new[] { "help" + n }, Engine.drawn.Select(d => d.texture.name));
			Assert.Equal(new Rect(0, 0, 480, 320), Engine.drawn[0].position);
			Host.Tap(240, 160);
			// A tap before the delay leaves the same screen up, and the prompt is not yet drawn.
			Assert.True(Play.Drawn("help" + n) && !Play.Drawn("tapToContinue"));
			Host.Wait(1.6f);
			// By 1.6 s the prompt is drawn, and its alpha rises over the next 0.5 s.
			float a = Engine.drawn.Single(d => d.texture.name == "tapToContinue").color.a;
			Host.Wait(0.5f);
			Assert.True(Engine.drawn.Single(d => d.texture.name == "tapToContinue").color.a > a);
			// The first is a touch and the mouse it raises, in one frame: still one screen on.
			if (n == 0) Input.touches = new[] { new UnityEngine.Touch { phase = TouchPhase.Began } };
			Host.Tap(240, 160);
		}
		// After the third tap the loading screen is drawn while scene 2 is still loaded; 0.3 s
		// later scene 1 is.
		Assert.True(Play.Drawn("loadingScreen"));
		Assert.Equal(2, Application.loadedLevel);
		Host.Wait(0.3f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void CreditsTypePagesWithCardsAndEndBackToTheMenu()
	{
		Host.Start(5);
		PlayerPrefs.SetInt("FromLS", 1);
		Host.Wait(0.5f);
		// Starting the credits sets CinemaState to 3 within half a second.
		Assert.Equal(3, PlayerPrefs.GetInt("CinemaState"));
		AudioSource music = GameObject.Find("MusicSource(Clone)").audio;
		Assert.True(music.clip.name == "credits" && music.isPlaying);
		CredsGUI creds = Get<CredsGUI>("CredsGUI");
		TextMesh[] texts = creds.GUItexts;
		Host.Wait(1);
		string typed = texts[0].text;
		Assert.Equal(typed, texts[1].text);
		// Both text meshes show the same typed prefix of page 0 with its codes removed, and the
		// prefix grows over the next 0.5 s.
		Assert.StartsWith(typed, Page(creds.texty[0]));
		Host.Wait(0.5f);
		Assert.True(texts[1].text.Length > typed.Length && texts[1].text.StartsWith(typed), texts[1].text);
		// A tap at the top right steps to the next page.
		Host.Tap(470, 10);
		Assert.Equal(1, creds.whichText);
		Host.Wait(4.4f);
		GameObject card = GameObject.Find("card0");
		Assert.True(card);
		Assert.StartsWith(texts[0].text, Page(creds.texty[1]));
		float a = card.renderer.sharedMaterial.color.a;
		Host.Wait(1.5f);
		// The card's alpha falls by 0.2 per second: 1.5 s takes off 0.3.
		Assert.Equal(a - 1.5f / 5, card.renderer.sharedMaterial.color.a, 2);
		Host.Wait(2.6f);
		// A destroyed object compares false in Unity.
		Assert.False(card);
		Assert.Contains("card0", Play.Events("destroy"));
		// A tap at the top left leaves the credits: the loading screen shows, and after 0.3 s
		// scene 0 is loaded with Quit 2.
		Host.Tap(10, 10);
		Assert.True(Play.Drawn("loadingScreen"));
		Host.Wait(0.3f);
		Assert.Equal(2, PlayerPrefs.GetInt("Quit"));
		Assert.Equal(0, Application.loadedLevel);

		Host.Start(5);
		PlayerPrefs.SetInt("CinemaState", 5);
		Host.Wait(0.5f);
		// A start with CinemaState already 5 leaves it at 5 rather than setting 3.
		Assert.Equal(5, PlayerPrefs.GetInt("CinemaState"));
	}

	[Fact]
	public void LevelMusicPlaysTheSavedLevelsTrackAgainWhenItStops()
	{
		Level(7);
		Host.Wait(0.5f);
		AudioSource source = Get<AudioSource>("Audio");
		Assert.Equal("level7", source.clip.name);
		Host.Wait(8);
		// Two sound events in 8 s mean the level7 clip was started again after it stopped.
		Assert.Equal(new[] { "level7 on Audio", "level7 on Audio" }, Play.Events("sound"));

		Level(7);
		PlayerPrefs.SetInt("Music", 0);
		Host.Wait(1);
		// With Music 0 no sound event is raised.
		Assert.Empty(Play.Events("sound"));
	}

	[Fact]
	public void BurstsAnimateFollowTheShipAndDestroyTheirParents()
	{
		Level();
		Host.Wait(0.1f);
		// Five physics steps: frame (5 - 1) / 3.
		Assert.Equal("airBurst1", Tex("airBurstCard"));
		Assert.Equal("groundBurst1", Tex("groundBurstCard"));
		// Speed falls by 0.99 each physics step, so after five steps z is about 1.960 and speed
		// about 19.02.
		Assert.Equal(40 * (1 - Mathf.Pow(0.99f, 5)), Pos("GroundSpark").z, 3);
		Assert.Equal(20 * Mathf.Pow(0.99f, 5), Get<GroundSparkTravel>("GroundSpark").speed, 3);
		Set("Ship", 2, 1, 4);
		Step();
		// With the ship at (2, 1, 4), both air objects sit one unit behind it on z.
		Near(new Vector3(2, 1, 3), Pos("AirBurst"));
		Near(new Vector3(2, 1, 3), Pos("AirSpark"));
		// Four units ahead with no ground below: lag -1.
		Near(new Vector3(0, -1, 3), Pos("GroundBurst"));
		Host.Wait(0.5f - Host.Frame);
		Assert.Equal("airBurst9", Tex("airBurstCard"));
		Faces("GroundBurst");
		Host.Wait(0.1f);
		// At 0.6 s both bursts are gone and their destruction is logged by path; the air spark
		// lives until its frame 11, then goes within 0.5 s.
		Assert.True(Gone("AirBurst") && Gone("GroundBurst"));
		Assert.Contains("Bursts/AirBurst", Play.Events("destroy"));
		Assert.Equal("airSpark11", Tex("airSparkCard"));
		Host.Wait(0.5f);
		Assert.True(Gone("AirSpark"));
	}

	[Fact]
	public void BlocksGetCollidersNearTheShipLeaveBehindAndTheLoopMoves()
	{
		Level();
		Set("Ship", -4, 0, 84);
		Host.Wait(0.1f);
		// At z 84 the ship is too far, and Block has no collider yet.
		Assert.Null(Get<BoxCollider>("Block"));
		Set("Ship", -4, 0, 85);
		Step();
		BoxCollider[] boxes = Host.Find("Block").GetComponents(typeof(BoxCollider)).Cast<BoxCollider>().ToArray();
		// One unit of depth is split into four 0.25-deep boxes centred from -0.375 to 0.375.
		Assert.Equal(new[] { -0.375f, -0.125f, 0.125f, 0.375f }, boxes.Select(b => b.center.z));
		Assert.All(boxes, b => Assert.Equal(new Vector3(1, 1, 0.25f), b.size));
		Set("Ship", -4, 0, 118);
		Step();
		Assert.False(Gone("Block"));
		Set("Ship", -4, 0, 119);
		Step();
		// Block survives with the ship at z 118 and is destroyed at 119.
		Assert.True(Gone("Block"));
		Set("Ship", -20, 0, 49);
		Host.Wait(0.1f);
		// With the ship back at z 49, LevelLoop sits at z 150.
		Assert.Equal(150, Pos("LevelLoop").z);
	}

	[Fact]
	public void ArtifactsHideColourAndDriftBack()
	{
		Level();
		Host.Wait(0.1f);
		Set("Ship", 10, 0, 29);
		Host.Wait(0.1f);
		// With the ship at (10, 0, 29), Artifact is sent to z -100.
		Assert.Equal(-100, Pos("Artifact").z);
		Get<artifactColor>("ArtBurst").colorBurst(new Color(1, 0.5f, 0, 1), "_TintColor");
		Assert.Equal(new Color(1, 0.5f, 0, 1), Get<Renderer>("ArtBurst").sharedMaterial.GetColor("_TintColor"));
		// The camera moves (1, 0, 5) in one step: x and y drift by 0.6 of it, z by 0.4.
		Set("Cam", 1, 3, -3);
		Host.Wait(0.1f);
		Near(new Vector3(9.4f, 2, 28), Pos("ArtBurst"));
		Set("Cam", 1, 3, 97);
		Host.Wait(0.1f);
		// After the camera jumps 100 on z, ArtBurst is at z -12, and a further jump leaves it
		// there.
		Assert.Equal(-12, Pos("ArtBurst").z, 3);
		Set("Cam", 1, 3, 197);
		Host.Wait(0.1f);
		Assert.Equal(-12, Pos("ArtBurst").z, 3);
	}

	[Fact]
	public void SidesCountTouchingAndDebrisIsThrown()
	{
		Level();
		Host.Wait(0.1f);
		MoveShip ship = Get<MoveShip>("Ship");
		// Five steps: the first enters, four stay, 2 x 0.02 each.
		Assert.Equal(0.16f, ship.collLeft, 4);
		Assert.Equal(0, ship.collRight);
		// A rock at x 1.4 touches the right side: collRight reaches 0.16 while collLeft stays at
		// 0.16.
		Set("Rock", 1.4f, 0, 0);
		Host.Wait(0.1f);
		Assert.Equal(0.16f, ship.collLeft, 4);
		Assert.Equal(0.16f, ship.collRight, 4);
		Rigidbody[] pieces = Host.Find("Debris").GetComponentsInChildren(typeof(Rigidbody)).Cast<Rigidbody>().ToArray();
		Assert.Equal(3, pieces.Length);
		// Ten steps: 800 down, 50 up and 8 Zspeed forward for the first, then gravity.
		Assert.All(pieces, p => Near(new Vector3(0, -15 - 9.81f * 0.2f, 160 * 0.02f), p.velocity));
		Assert.All(pieces, p => Assert.Equal(0, p.angularVelocity.y));
		// No piece spins about y, but at least one spins.
		Assert.Contains(pieces, p => p.angularVelocity.magnitude > 0);
	}

	[Fact]
	public void FlaresFadeBehindLayerTenAndFollowTheCamera()
	{
		Level();
		Material flare = Play.SharedMaterial("Flare"), flare2 = Play.SharedMaterial("Sun2");
		Step();
		// After one step Flare's tint is (0.5, 0.5, 0.5, 0.6), and Sun2's alpha is about 0.558.
		Play.Near(new Color(0.5f, 0.5f, 0.5f, 0.6f), flare.GetColor("_TintColor"));
		Assert.Equal(0.5f + 0.5f * 7 / 60, flare2.GetColor("_TintColor").a, 4);
		Host.Wait(1);
		Assert.True(flare.GetColor("_TintColor").a > 0.99f && flare2.GetColor("_TintColor").a > 0.99f);
		// A blocker at (0, 15, 150) with the camera at (3, 4, -5) fades both flares below 0.01
		// within a second; moving it to x 500 brings them back above 0.99.
		Set("Blocker", 0, 15, 150);
		Set("Cam", 3, 4, -5);
		Host.Wait(1);
		Assert.True(flare.GetColor("_TintColor").a < 0.01f && flare2.GetColor("_TintColor").a < 0.01f);
		// FlareHolder takes the camera's position.
		Assert.Equal(new Vector3(3, 4, -5), Pos("FlareHolder"));
		Set("Blocker", 500, 15, 150);
		Host.Wait(1);
		Assert.True(flare.GetColor("_TintColor").a > 0.99f && flare2.GetColor("_TintColor").a > 0.99f);
	}

	[Fact]
	public void MotionScriptsFaceTurnJitterAndDim()
	{
		Level();
		Host.Wait(0.25f);
		foreach (string watcher in new[] { "Watcher", "Watcher2", "GateShadow" }) Faces(watcher);
		Vector3 spin = Host.Find("Spinner").transform.localEulerAngles;
		// Spinner's z angle stays on whole degrees.
		Assert.Equal(Mathf.Round(spin.z), spin.z, 3);
		Vector3 engine = Host.Find("EngineGlow").transform.localPosition;
		Assert.InRange(engine.z, -1.4f, -1.2f);
		Vector3 glow = Host.Find("FlareGlow").transform.localScale;
		Assert.True(glow.x >= 0.33f && glow.x <= 0.4f && glow.y == glow.x && glow.z == glow.x, glow.ToString());
		Vector3 moved = (Pos("Rando") - new Vector3(0, 5, 40)) / 2;
		// Rando moves from (0, 5, 40) in steps of 2: at most 4 on x and z, and 2 on y.
		Assert.True(Mathf.Abs(moved.x) <= 2 && Mathf.Abs(moved.y) <= 1 && Mathf.Abs(moved.z) <= 2 && moved == new Vector3(Mathf.Round(moved.x), Mathf.Round(moved.y), Mathf.Round(moved.z)), moved.ToString());
		float planet = Host.Find("Planet").transform.localEulerAngles.y;
		Host.Wait(0.1f);
		// Adding 360 before the modulo keeps the 5-degree turn positive across the 0/360 wrap.
		Assert.Equal(5, (Host.Find("Planet").transform.localEulerAngles.y - planet + 360) % 360, 2);
		// Both gates: scale y = 1 + 0.2 sin(8 t + 0.3 + index + z) at the last step's time.
		foreach (string plane in new[] { "dcPlane0", "dcPlane1", "plasma0", "plasma1" })
		{
			Transform p = Host.Find(plane).transform;
			int index = plane.EndsWith("1") ? 1 : 0;
			Assert.InRange(p.localPosition.z, -0.5f, 0.5f);
			Assert.Equal(1 + 0.2f * Mathf.Sin(Time.fixedTime * 8 + 0.3f + index + p.localPosition.z), p.localScale.y, 4);
		}
		// The shadow copies plasma1's scale exactly.
		Assert.Equal(Host.Find("plasma1").transform.localScale.y, Host.Find("plasmaShadow").transform.localScale.y);
		Color card = Play.SharedMaterial("Flicker/card").color;
		// The flicker card stays grey, from 0.3 up to below 1, with full alpha.
		Assert.True(card.r >= 0.3f && card.r < 1 && card.g == card.r && card.b == card.r && card.a == 1, card.ToString());
		Transform rot = Host.Find("FlickerRot/null/card").transform;
		float last = rot.localEulerAngles.y;
		Assert.True(Mathf.Abs(last) >= 19.9f, "y " + last);
		// Turned every frame from here: each new angle at least 20 from the last, never wrapped.
		Host.Set("FlickerRot", "timeInc", "0");
		for (int i = 0; i < 300; i++)
		{
			Step();
			Assert.True(Mathf.Abs(rot.localEulerAngles.y - last) >= 19.9f, last + " then " + rot.localEulerAngles.y);
			last = rot.localEulerAngles.y;
		}
	}

	[Fact]
	public void TexturesGetAtlasTilesShiftedLightAndQueue()
	{
		Level();
		// The texture is read before any wait, so it is the original asset; the one read after is
		// the copy the script shifts.
		Texture2D asset = (Texture2D)Play.SharedMaterial("PixelShift").GetTexture("_LightMap");
		Host.Wait(0.1f);
		Assert.Equal(new[] { new Vector2(0.25f, 0.5f), new Vector2(0.25f, 0.75f), new Vector2(0.5f, 0.5f), new Vector2(0.5f, 0.75f) }, Uv("Atlas"));
		Assert.Equal(new[] { new Vector2(0.5f, 0.5f), new Vector2(0.5f, 0.75f), new Vector2(0.75f, 0.5f), new Vector2(0.75f, 0.75f) }, Uv("AtlasOnStart"));
		Assert.Equal(new[] { new Vector2(0, 0.5f), new Vector2(0, 0.75f), new Vector2(1, 0.5f), new Vector2(1, 0.75f) }, Uv("AtlasNumbers"));
		// Tile 12 of 100-pixel tiles on 1024: column 2, row 1.
		Vector2[] pix = Uv("AtlasPix");
		// One 100-pixel tile is 100/1024, about 0.0977, in UV.
		float w = 100f / 1024;
		float[] want = { 2 * w, 1 - w, 2 * w, 1 - 2 * w, 3 * w, 1 - w, 3 * w, 1 - 2 * w };
		// Even entries of want are x and odd ones are y, of pix[i / 2].
		for (int i = 0; i < 8; i++) Assert.Equal(want[i], i % 2 == 0 ? pix[i / 2].x : pix[i / 2].y, 4);
		Texture2D light = (Texture2D)Play.SharedMaterial("PixelShift").GetTexture("_LightMap");
		// Five steps of 0.003 take the copy to 0.515, while the asset stays at 0.5.
		Assert.Equal(0.5f + 5 * 0.003f, light.GetPixel(0, 0).r, 4);
		Assert.Equal(0.5f, asset.GetPixel(0, 0).r);
		// 167 steps pass white (0.5 + 0.501) and drop by 0.5.
		Host.Wait(3.25f);
		Assert.Equal(0.501f, light.GetPixel(3, 3).r, 3);
		// AlphaOrder's material is put in render queue 20.
		Assert.Equal(20, Play.SharedMaterial("AlphaOrder").renderQueue);
	}

	[Fact]
	public void DisplaysShowTimeArtifactCountAndWorldTitle()
	{
		Level();
		PlayerPrefs.SetInt("ArtCount", 57);
		Host.Wait(0.1f);
		// A time of 12.34 shows as 1, 2, separator, 3, 4.
		Get<VCNScript>("VCN").UpdateNumbers(12, 12.34f);
		Assert.Equal(new[] { "timeDigit1", "timeDigit2", "timeSeparator", "timeDigit3", "timeDigit4" }, new[] { "vcnW", "vcnX", "vcnSep", "vcnZ", "vcnZZ" }.Select(Tex));
		// Hundredths that round up to a whole second carry into every digit.
		Get<VCNScript>("VCN").UpdateNumbers(12, 9.999f);
		Assert.Equal(new[] { "timeDigit1", "timeDigit0", "timeSeparator", "timeDigit0", "timeDigit0" }, new[] { "vcnW", "vcnX", "vcnSep", "vcnZ", "vcnZZ" }.Select(Tex));
		// An ArtCount of 57 leaves the hundreds blank, and the one, eight and zero planes show
		// fixed digits; the shadows follow the first three.
		Assert.Equal(new[] { "artBlank", "artDigit5", "artDigit7", "artDigit1", "artDigit8", "artDigit0" }, new[] { "hundred", "ten", "digit", "one", "eight", "zero" }.Select(Tex));
		Assert.Equal(new[] { "artBlankShadow", "artDigitShadow5", "artDigitShadow7" }, new[] { "hundredShadow", "tenShadow", "digitShadow" }.Select(Tex));
		Get<TitleScript>("WorldTitle").updateTitle(3);
		Assert.Equal("title3", Tex("titlePlane"));
		Assert.Equal("titleShadow3", Tex("titlePlaneShadow"));
	}

	[Fact]
	public void LinksPinBurstShrinkGateKeepRectAndFindShip()
	{
		Level();
		Host.Wait(0.1f);
		Assert.Equal(0, Pos("AirBurst2").y);
		// Setting cardGo lifts AirBurst2 from y 0 to 5 in one step.
		Host.Set("burstCard", "cardGo", "True");
		Step();
		Assert.Equal(5, Pos("AirBurst2").y);
		Assert.Equal(Vector3.one, Host.Find("WarpRing").transform.localScale);
		// gatePhase 2 shrinks WarpRing to zero in one step.
		Host.Set("WarpGate", "gatePhase", "2");
		Step();
		Assert.Equal(Vector3.zero, Host.Find("WarpRing").transform.localScale);
		Assert.Equal(new Rect(0.5f, 0, 1, 1), Get<Camera>("TestCam").rect);
		gui_OnOff bar = Get<gui_OnOff>("ProgressBar");
		// The bar finds its own GUIQuadObj and the ship's MoveShip.
		Assert.Same(Get<GUIQuadObj>("ProgressBar"), bar.progScript);
		Assert.Same(Get<MoveShip>("Ship"), bar.ship);
	}

	static void Touch(TouchPhase phase)
	{
		// This is the same point as the next button that Tap hits in the credits test.
		Input.touches = new[] { new UnityEngine.Touch { position = new Vector2(470, 10), phase = phase } };
	}

	[Fact]
	public void CredsButtonsYfClearStopsAHeldPressSteppingTwoPages()
	{
		Host.Start(5);
		Host.Wait(0.5f);
		CredsGUI creds = Get<CredsGUI>("CredsGUI");
		// A touch and the mouse it emulates press the next button in the same frame.
		Input.mousePosition = new Vector3(470, 10, 0);
		Input.mouseHeld = true;
		Touch(TouchPhase.Began);
		Step();
		Assert.Equal(1, creds.whichText);
		// A stationary touch held 0.5 s does not step again.
		Touch(TouchPhase.Stationary);
		Host.Wait(0.5f);
		// A new Began while the mouse is still held does not step either.
		Touch(TouchPhase.Began);
		Step();
		Assert.Equal(1, creds.whichText);
		// Touches and mouse are cleared for a frame before the next tap, which then steps to page
		// 2.
		Input.touches = new UnityEngine.Touch[0];
		Input.mouseHeld = false;
		Step();
		Host.Tap(470, 10);
		Assert.Equal(2, creds.whichText);
	}
}
