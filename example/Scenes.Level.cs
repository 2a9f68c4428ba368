// Scene 1: a level. The ship is not flown here (that game play is not in these files): the
// player's `set` commands move the ship, camera, colliders and animated fields.
using UnityEngine;

public static partial class Scenes
{
	static void Level()
	{
		// Ship with its front, back and side triggers, engine and flare glow.
		GameObject ship = Obj("Ship");
		MoveShip moveShip = Add<MoveShip>(ship);
		// Box sizes are given along x, y and z; the front trigger sits one unit ahead of the ship.
		Box(Obj("frontColl", ship.transform, 0, 0, 1), 0.6f, 0.5f, 0.3f, true);
		GameObject backColl = Obj("backColl", ship.transform, 0, 0, -1);
		Box(backColl, 0.5f, 0.5f, 0.5f, true);
		Add<backupColl>(backColl);
		GameObject sideL = Obj("SideL", ship.transform, -0.8f, 0, 0);
		// SideL at x -0.8 with a width of 0.4 spans -1.0 to -0.6. The rock at -1.4 with a width of
		// 1 spans -1.9 to -0.9, so the two overlap between -1.0 and -0.9.
		Box(sideL, 0.4f, 0.5f, 1, true);
		// The left trigger uses which -1 and the right uses +1; both report to the same MoveShip.
		collCheckSides left = Add<collCheckSides>(sideL);
		left.which = -1;
		left.ship = moveShip;
		GameObject sideR = Obj("SideR", ship.transform, 0.8f, 0, 0);
		Box(sideR, 0.4f, 0.5f, 1, true);
		collCheckSides right = Add<collCheckSides>(sideR);
		right.which = 1;
		right.ship = moveShip;
		GameObject engine = Obj("EngineGlow", ship.transform, 0, 0, -1.3f);
		Rend(engine);
		Add<engineRando>(engine);
		GameObject glow = Obj("FlareGlow", ship.transform, 0, 0, -1.5f);
		Rend(glow);
		Add<flareRando>(glow);
		// A rock that stays in the left side trigger; `set Rock position 1.4 0 0` moves it to the right.
		Box(Obj("Rock", null, -1.4f, 0, 0), 1, 1, 1);

		// The camera rig sits 3 up and 8 behind the origin, with Main Camera as its child so
		// MoveCam moves the camera inside the rig.
		GameObject camRig = Obj("Cam", null, 0, 3, -8);
		GameObject mainCam = Obj("Main Camera", camRig.transform);
		Cam(mainCam, 60);
		MoveCam moveCam = Add<MoveCam>(mainCam);

		GameMaster gameMaster = Add<GameMaster>(Obj("GameMaster"));
		GameObject audioObj = Obj("Audio");
		audioObj.AddComponent<AudioSource>();
		Audio audio = Add<Audio>(audioObj);
		audio.gameMaster = gameMaster;
		// 62 tracks named level0 to level61.
		audio.tracks = new AudioClip[62];
		for (int i = 0; i < 62; i++) audio.tracks[i] = Clip("level" + i, 8);

		// Bursts: each script on a child; it moves and finally destroys its parent.
		Transform bursts = Obj("Bursts").transform;
		// The script goes on the card, one level below the object it moves.
		GameObject air = Obj("airBurstCard", Obj("AirBurst", bursts).transform);
		Rend(air);
		// Eleven frames here, twenty for the spark and twelve for the ground burst.
		Add<AirBurstScript>(air).burstFrame = Texes("airBurst", 11);
		GameObject spark = Obj("airSparkCard", Obj("AirSpark", bursts).transform);
		Rend(spark);
		Add<AirSparkScript>(spark).burstFrame = Texes("airSpark", 20);
		GameObject ground = Obj("groundBurstCard", Obj("GroundBurst", bursts, 0, -1, 0).transform);
		Rend(ground);
		Add<GroundBurstScript>(ground).burstFrame = Texes("groundBurst", 12);
		GroundSparkTravel travel = Add<GroundSparkTravel>(Obj("GroundSpark", bursts, 3, -1, 0));
		travel.speed = 20;
		travel.slowdown = 0.5f;

		// Blocks: lane x -4 and -20, away from the other triggers.
		Transform blocks = Obj("Blocks").transform;
		// Scaled 10 deep at z 105, the block spans z 100 to 110, the same range as frontZ and
		// backZ.
		GameObject block = Obj("Block", blocks, -4, -1, 105);
		block.transform.localScale = new Vector3(2, 1, 10);
		Rend(block);
		CubeConvert cube = Add<CubeConvert>(block);
		cube.gameMaster = gameMaster;
		cube.ship = ship.transform;
		cube.frontZ = 100;
		cube.backZ = 110;
		cube.cubeDiv = 4;
		// A 4x4x1 trigger under LevelLoop at x -20, z 50, with an increment of 50.
		GameObject loop = Obj("LoopTrigger", Obj("LevelLoop", blocks, -20, 0, 50).transform);
		Box(loop, 4, 4, 1, true);
		Add<levelLoopScript>(loop).increment = 50;

		// Artifacts: lane x 10.
		Transform artifacts = Obj("Artifacts").transform;
		GameObject artifact = Obj("Artifact", artifacts, 10, 0, 30);
		Rend(artifact);
		Box(artifact, 1, 1, 1, true);
		Add<Artifact>(artifact);
		GameObject artBurst = Obj("ArtBurst", artifacts, 10, 2, 30);
		Rend(artBurst);
		artifactColor artColor = Add<artifactColor>(artBurst);
		// The colour script gets ArtBurst's own material and changes its _TintColor.
		artColor.artMat = artBurst.renderer.sharedMaterial;
		artColor.channel = "_TintColor";
		ArtBurstSlowdown slow = Add<ArtBurstSlowdown>(artBurst);
		slow.slowdown = 0.4f;
		slow.ship = moveShip;
		slow.cam = moveCam;

		// Debris: three pieces thrown forward by Zspeed.
		GameObject debris = Obj("Debris", null, -10, 5, 60);
		// Three pieces at local x -1, 0 and 1, each with a Rigidbody.
		Add<Debris>(debris).Zspeed = 20;
		for (int i = 0; i < 3; i++)
		{
			GameObject piece = Obj("Piece" + i, debris.transform, i - 1, 0, 0);
			Rend(piece);
			Add<Rigidbody>(piece);
		}

		// Flares: a layer-10 "Blocker" parked at x 500; `set Blocker position 0 15 150`
		// puts it across both rays to the camera.
		Transform flares = Obj("Flares").transform;
		Material flareMat = Mat("flareMat");
		Material flareMat2 = Mat("flareMat2");
		GameObject holder = Obj("FlareHolder", flares);
		Add<lensOverlay>(holder).flareHolder = holder.transform;
		GameObject flareObj = Obj("Flare", holder.transform);
		// Sun uses flareMat on a separate Flare object under FlareHolder; Sun2 renders flareMat2
		// itself and is its own flareObj.
		Rend(flareObj, flareMat);
		GameObject sun = Obj("Sun", flares, 0, 30, 300);
		lensFlare flare = Add<lensFlare>(sun);
		flare.flareMats = new[] { flareMat };
		flare.flareObj = flareObj.transform;
		flare.ray = sun;
		flare.flareHolder = holder.transform;
		GameObject sun2 = Obj("Sun2", flares, 20, 30, 300);
		Rend(sun2, flareMat2);
		lensFlare2 flare2 = Add<lensFlare2>(sun2);
		flare2.flareMat = flareMat2;
		flare2.flareObj = sun2.transform;
		flare2.ray = Obj("FlareRay", flares);
		// While parked, the 60-wide box spans x 470 to 530, far from Sun at x 0 and Sun2 at x 20.
		GameObject blocker = Obj("Blocker", flares, 500, 15, 150);
		blocker.layer = 10;
		Box(blocker, 60, 60, 2);

		// Motion.
		Transform motion = Obj("Motion").transform;
		Add<lookAtCamera>(Obj("Watcher", motion, 5, 0, 20));
		Add<lookAtMainCamera>(Obj("Watcher2", motion, -5, 0, 20));
		Add<gatewayShadow>(Obj("GateShadow", motion, 0, -1, 40));
		Add<randomRot>(Obj("Spinner", motion, 3, 3, 20));
		Randoer rando = Add<Randoer>(Obj("Rando", motion, 0, 5, 40));
		rando.xRange = 2;
		rando.yRange = 1;
		rando.zRange = 2;
		Add<planeRot>(Obj("Planet", motion, 0, 20, 200)).speed = 1;
		GameObject dcObj = Obj("DC", motion, -3, 0, 30);
		dc dcScript = Add<dc>(dcObj);
		// Two child planes and a variation of 0.5 are handed over.
		dcScript.planes = new[] { Obj("dcPlane0", dcObj.transform).transform, Obj("dcPlane1", dcObj.transform).transform };
		dcScript.variation = 0.5f;
		GameObject gate = Obj("PlasmaGate", motion, 0, 0, 45);
		PlasmaGate plasma = Add<PlasmaGate>(gate);
		plasma.planes = new[] { Obj("plasma0", gate.transform).transform, Obj("plasma1", gate.transform).transform };
		plasma.shadowPlane = Obj("plasmaShadow", gate.transform, 0, -1, 0).transform;
		plasma.variation = 0.5f;
		GameObject flicker = Obj("Flicker", motion, 6, 2, 25);
		// Flicker's card is a direct child; FlickerRot's card below sits one level deeper, under a
		// child called "null".
		Rend(Obj("card", flicker.transform));
		Add<Flicker>(flicker).timeInc = 0.1f;
		GameObject flickerRot = Obj("FlickerRot", motion, -6, 2, 25);
		Rend(Obj("card", Obj("null", flickerRot.transform).transform));
		Add<FlickerRot>(flickerRot).timeInc = 0.2f;

		// Textures.
		Transform textures = Obj("Textures").transform;
		// Each tile is a quad with a renderer at y 8, z 50, so the tiles line up at x 0 to 3.
		GameObject Tile(string name, float x)
		{
			GameObject go = Obj(name, textures, x, 8, 50);
			Quad(go);
			Rend(go);
			return go;
		}
		Add<textureAtlas>(Tile("Atlas", 0)).number = 5;
		Add<textureAtlas_onStart>(Tile("AtlasOnStart", 1)).number = 6;
		Add<atlasNumbers>(Tile("AtlasNumbers", 2)).number = 1;
		Add<textureAtlas_Pix>(Tile("AtlasPix", 3)).number = 12;
		GameObject shift = Obj("PixelShift", textures, 4, 8, 50);
		Texture2D lightMap = Tex("lightMap");
		// Sixteen grey values fill a 4x4 block of the light map, matching SetPixels' 4 by 4 size.
		Color[] grey = new Color[16];
		for (int i = 0; i < 16; i++) grey[i] = new Color(0.5f, 0.5f, 0.5f, 1);
		lightMap.SetPixels(0, 0, 4, 4, grey);
		Rend(shift).sharedMaterial.SetTexture("_LightMap", lightMap);
		Add<texturePixelShift>(shift);
		GameObject alpha = Obj("AlphaOrder", textures, 5, 8, 50);
		Rend(alpha);
		Add<tens_materialAlphaOrder>(alpha);

		// Displays.
		Transform displays = Obj("Displays").transform;
		GameObject vcnObj = Obj("VCN", displays, 0, 10, 60);
		VCNScript vcn = Add<VCNScript>(vcnObj);
		vcn.texes = Texes("timeDigit", 11);
		// The last of the eleven textures is renamed, so reports show it under that name.
		vcn.texes[10].name = "timeSeparator";
		// Five renderers at x 0 to 4; the one named vcnSep fills yRen in the middle.
		vcn.wRen = Rend(Obj("vcnW", vcnObj.transform, 0, 0, 0));
		vcn.xRen = Rend(Obj("vcnX", vcnObj.transform, 1, 0, 0));
		vcn.yRen = Rend(Obj("vcnSep", vcnObj.transform, 2, 0, 0));
		vcn.zRen = Rend(Obj("vcnZ", vcnObj.transform, 3, 0, 0));
		vcn.zzRen = Rend(Obj("vcnZZ", vcnObj.transform, 4, 0, 0));
		GameObject cusObj = Obj("CusA", displays, 0, 12, 60);
		CusAScript cus = Add<CusAScript>(cusObj);
		cus.texes = Texes("artDigit", 11);
		cus.texes[10].name = "artBlank";
		cus.texesShad = Texes("artDigitShadow", 11);
		cus.texesShad[10].name = "artBlankShadow";
		// Value digits at x 0 to 2 and the one, eight and zero renderers at x 4 to 6. Each shadow
		// has the same x, set 0.1 deeper.
		cus.hundredValue = Rend(Obj("hundred", cusObj.transform, 0, 0, 0));
		cus.tenValue = Rend(Obj("ten", cusObj.transform, 1, 0, 0));
		cus.digitValue = Rend(Obj("digit", cusObj.transform, 2, 0, 0));
		cus.oneObj = Rend(Obj("one", cusObj.transform, 4, 0, 0));
		cus.eightObj = Rend(Obj("eight", cusObj.transform, 5, 0, 0));
		cus.zeroObj = Rend(Obj("zero", cusObj.transform, 6, 0, 0));
		cus.hundredValueShadow = Rend(Obj("hundredShadow", cusObj.transform, 0, 0, 0.1f));
		cus.tenValueShadow = Rend(Obj("tenShadow", cusObj.transform, 1, 0, 0.1f));
		cus.digitValueShadow = Rend(Obj("digitShadow", cusObj.transform, 2, 0, 0.1f));
		cus.oneObjShadow = Rend(Obj("oneShadow", cusObj.transform, 4, 0, 0.1f));
		cus.eightObjShadow = Rend(Obj("eightShadow", cusObj.transform, 5, 0, 0.1f));
		cus.zeroObjShadow = Rend(Obj("zeroShadow", cusObj.transform, 6, 0, 0.1f));
		GameObject titleObj = Obj("WorldTitle", displays, 0, 14, 60);
		TitleScript title = Add<TitleScript>(titleObj);
		title.texes = Texes("title", 7);
		title.texesShadow = Texes("titleShadow", 7);
		// The title plane and its shadow, again 0.1 apart.
		title.titlePlane = Obj("titlePlane", titleObj.transform);
		Rend(title.titlePlane);
		title.titlePlaneShad = Obj("titlePlaneShadow", titleObj.transform, 0, 0, 0.1f);
		Rend(title.titlePlaneShad);

		// Links.
		Transform links = Obj("Links").transform;
		GameObject airBurst2 = Obj("AirBurst2", links, 8, 0, 20);
		AirBurst2 ab2 = Add<AirBurst2>(airBurst2);
		ab2.yPos = 4;
		// The burst script is a CardAnim on a child, passed to AirBurst2 along with a yPos of 4.
		ab2.airBurstScript = Add<CardAnim>(Obj("burstCard", airBurst2.transform));
		GameObject warp = Obj("WarpGate", links, 0, 0, 80);
		Add<warpGateScript>(warp);
		Add<warpGate1subScript>(Obj("WarpRing", warp.transform));
		// A second camera at the same pose as the Cam rig.
		GameObject testCam = Obj("TestCam", links, 0, 3, -8);
		Cam(testCam, 60);
		Add<camTest>(testCam);
		GameObject bar = Obj("ProgressBar", links);
		Add<GUIQuadObj>(bar);
		Add<gui_OnOff>(bar).barLength = 100;
	}
}
