// Scene 5: the credits, typed into two TextMeshes over a GUI plane, with cards and a fader.
using UnityEngine;

public static partial class Scenes
{
	static void Credits()
	{
		// Camera at z -400 with a 60° field of view.
		Cam(Obj("Main Camera", null, 0, 0, -400), 60);
		Transform gui = Obj("GUI").transform;

		GameObject fader = Obj("fader", gui, 0, 0, -10);
		// The fader is scaled to 480 by 320, the host's screen size.
		fader.transform.localScale = new Vector3(480, 1, 320);
		Rend(fader);
		// A two-second faderOut clip is added under that name.
		fader.AddComponent<Animation>().AddClip(new AnimationClip("faderOut", 2), "faderOut");

		GameObject text = Obj("Text", gui);
		Add<TextMesh>(text);
		Rend(text);
		GameObject shadow = Obj("TextShadow", gui);
		Add<TextMesh>(shadow);
		Rend(shadow);
		GameObject back = Obj("backButton", gui);
		Rend(back);
		GameObject next = Obj("nextButton", gui);
		Rend(next);

		GameObject[] cards = new GameObject[5];
		// Five card objects, each with a renderer and IntroCardAnim, become cardPFs below.
		for (int i = 0; i < 5; i++)
		{
			cards[i] = Obj("Card" + i);
			Rend(cards[i]);
			Add<IntroCardAnim>(cards[i]);
			Engine.MakeAsset(cards[i]);
		}

		CredsGUI creds = Add<CredsGUI>(Obj("CredsGUI"));
		creds.btnTexture = new Texture[] { Tex("btnEnd"), Tex("btnNext") };
		creds.loadingScreen = Tex("loadingScreen");
		creds.timeInc = 0.05f;
		creds.pauseInc = 0.1f;
		// Index 0 is the text and index 1 its shadow. GUIplanes keeps back before next, the same
		// order as btnTexture's End and Next.
		creds.GUItexts = new[] { text.GetComponent<TextMesh>(), shadow.GetComponent<TextMesh>() };
		creds.GUIplanes = new[] { back.transform, next.transform };
		creds.cardPFs = cards;
		creds.currPFs = new GameObject[2];
		// Empty slots: two for current cards and six for strings.
		creds.texty = new string[6];
	}
}
