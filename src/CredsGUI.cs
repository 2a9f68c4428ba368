/*
 * Runs a paged credits sequence in which each page string in texty is revealed one character at a
 * time into two TextMesh objects. The second TextMesh is a black copy offset by about a unit.
 * OnGUI drives the reveal through checkAdvance while state is "write", and inline codes in the
 * text pause, bring cards in or out, play a fader clip, or end the page. nexty moves to the next
 * page; after the last page, end shows the loading screen and loads scene 0. A press in the
 * bottom-left corner ends the credits and one in the bottom-right skips a page.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;
using System.Collections;

[System.Serializable]
public class CredsGUI : MonoBehaviour
{
	private int guiWidth = 480;
	private int guiHeight = 320;
	private float elapsedTime;
	private float lastTime;
	/// <summary>
	/// Index of the last character read from the current page; starting at -1 makes the first
	/// increment read index 0.
	/// </summary>
	private int letterAdvance = -1;
	public float timeInc;
	/// <summary>
	/// Working copies of timeInc and pauseInc, reset from them at each new page.
	/// </summary>
	private float dynTimeInc;
	public Texture[] btnTexture;
	public float pauseInc;
	private float dynPauseInc;
	public Texture2D loadingScreen;
	public GameObject fader;
	public TextMesh[] GUItexts;
	public Transform[] GUIplanes;
	public float aspectMult = 1;
	public float yAdj = 1;
	public GameObject[] cardPFs;
	/// <summary>
	/// Slot 1 holds card 3 and slot 0 holds any other card; nexty destroys both when the page
	/// changes.
	/// </summary>
	public GameObject[] currPFs;
	private float waitTimeStart;
	public int whichText;
	public string[] texty;
	public bool yf = false;
	/// <summary>
	/// Becomes true only on a frame with no press, so one held press skips at most one page.
	/// </summary>
	public bool yfClear = true;
	private string dispText;
	private string[] words;
	private string state = "write";
	public GUISkin normSkin;
	public GUISkin shadSkin;
	private int o = 1;
	
	public virtual void Start()
	{
		// Instantiate names the copy "MusicSource(Clone)", which is why that name is looked up
		// next; the check keeps a single music object.
		if (!GameObject.Find("MusicSource(Clone)"))
		{
			Object.Instantiate(Resources.Load("MusicSource"), new Vector3(0,0,0), Quaternion.identity);
		}
		GameObject musicObj = GameObject.Find("MusicSource(Clone)");
		Music musicScript = (Music)musicObj.GetComponent("Music");
		musicScript.SetTrack();
		fader = GameObject.Find("fader");
		// Raises CinemaState to at least 3 but never lowers it.
		if (PlayerPrefs.GetInt("CinemaState",0) < 3)
		{
			PlayerPrefs.SetInt("CinemaState",3);
		}
		// The first character appears one timeInc after start.
		lastTime = Time.time;
		dynTimeInc = timeInc;
		dynPauseInc = pauseInc;
		GUI1_init();
		// texty must already hold at least six entries, since pages are written by index. Every
		// page ends with $.
		texty[0] = "***\n\n          STARBOUNDER***\n\n\n**        by PINEFIELD GAMES*************************$";
		texty[1] = "**\nlead programming* and* level design*:\n****    <00#13MARTIN HOLLEY>00*************************$";
		texty[2] = "**\n\n\n\n  lead gameplay*, visual\n        and interface design*:\n****             <01#15DANIEL WESTBURY>01*************************$";
		texty[3] = "**\n  additional designs* and* website*:\n****     <02#14SIMON ASHCROFT>02*******";
		texty[3] = texty[3] + "\n\n\n            music and sound*:\n****              <03#12LUKE FARRELL>03*************************$";
		texty[4] = "***\n      thanks to ERIC BANNER\n       and GARY STEVENS";
		texty[4] = texty[4] + "\n\n**********         special thanks to**\n    BLUEMOON INTERACTIVE\n     for the game* SKYROADS*************************$";
		texty[5] = "***<04*****@00*\n\n\n\n\n               &2012***********************************************************$";
	}
	
	public virtual void GUI1_init()
	{
		calcAspectMult();
		// Text shrinks with aspectMult only on screens narrower than 3:2, because the clamp caps
		// it at 1. The buttons at x = ±(240 × aspectMult − 41) follow the widened edges.
		GUItexts[0].transform.localPosition = new Vector3(-225 * Mathf.Clamp01(aspectMult),147,0);
		GUItexts[0].transform.localScale = new Vector3(6.4f * Mathf.Clamp01(aspectMult),6.4f * Mathf.Clamp01(aspectMult),1f);
		GUItexts[1].transform.localPosition = new Vector3(-224 * Mathf.Clamp01(aspectMult),147 - Mathf.Clamp01(aspectMult),5f);
		GUItexts[1].transform.localScale = new Vector3(6.4f * Mathf.Clamp01(aspectMult),6.4f * Mathf.Clamp01(aspectMult),1f);
		GUItexts[1].renderer.material.color = new Vector4(0f,0f,0f,1f);
		GUIplanes[0].renderer.material.mainTexture = btnTexture[0];
		GUIplanes[0].transform.localPosition = new Vector3(-240 * aspectMult + 41,-142,-20f);
		GUIplanes[0].transform.localScale = new Vector3(82f,1f,35f);
		GUIplanes[1].renderer.material.mainTexture = btnTexture[1];
		GUIplanes[1].transform.localPosition = new Vector3(240 * aspectMult - 41,-142,-20f);
		GUIplanes[1].transform.localScale = new Vector3(82f,1f,35f);
		// Widens the fader by aspectMult, so each call multiplies its width again.
		float scaledX = fader.transform.localScale.x * aspectMult;
		Vector3 faderScale = fader.transform.localScale;
		faderScale.x = scaledX;
		fader.transform.localScale = faderScale;
	}
	
	public virtual void calcAspectMult()
	{
		float _width = Screen.width;
		float _height = Screen.height;
		// Width over height relative to 3:2, e.g. 1136×640 gives 1.775 / 1.5 ≈ 1.18. yAdj is
		// height over 320, e.g. 640 gives 2.
		aspectMult = _width / _height / 1.5f;
		yAdj = _height / 320;
	}
	
	public virtual void OnGUI()
	{
		if (state != "end")
		{
			if (state == "write")
			{
				checkAdvance();
			}
			GUItexts[0].text = dispText;
			GUItexts[1].text = dispText;
		}
		else
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),loadingScreen);
		}
	}
	
	public virtual void checkAdvance()
	{
		// At most one character or code is consumed per call. A pause also moves lastTime ahead,
		// so the next read waits timeInc + pauseInc.
		if (Time.time - lastTime >= dynTimeInc)
		{
			lastTime = Time.time;
			letterAdvance++;
			string _text = texty[whichText];
			char _char = _text[letterAdvance];
			// Codes: * pause, <NN card in, >NN card out, @NN animation, #NN the next NN characters
			// at once, & the copyright sign, $ end of page.
			if (_char == '*')
			{
				lastTime += dynPauseInc;
			}
			else if (_char == '<')
			{
				// Parses the two digits after the code and then skips them, e.g. "<03" calls
				// inCard(3) and resumes after "03".
				inCard(int.Parse(_text.Substring(letterAdvance + 1,2)));
				letterAdvance += 2;
			}
			else if (_char == '>')
			{
				outCard(int.Parse(_text.Substring(letterAdvance + 1,2)));
				letterAdvance += 2;
			}
			else if (_char == '@')
			{
				anim(int.Parse(_text.Substring(letterAdvance + 1,2)));
				letterAdvance += 2;
			}
			else if (_char == '#')
			{
				// e.g. "#12" followed by twelve characters appends all twelve at once and skips 2
				// + 12 positions.
				int _count = int.Parse(_text.Substring(letterAdvance + 1,2));
				dispText += _text.Substring(letterAdvance + 3,_count);
				letterAdvance += 2 + _count;
			}
			else if (_char == '&')
			{
				dispText += "©";
			}
			else if (_char == '$')
			{
				// nexty resets letterAdvance to -1, so the next page starts from its first
				// character.
				nexty();
			}
			else
			{
				dispText += _char;
			}
		}
	}
	
	public virtual void Update()
	{
		// yf starts each frame from Fire1 and is forced true by a new touch or mouse click.
		yf = Input.GetButton("Fire1");
		foreach (Touch _t in Input.touches)
		{
			if (_t.phase == TouchPhase.Began)
			{
				// Touch and mouse positions start at the bottom-left, so the button test looks at
				// the bottom of the screen.
				getButtonHit((int)_t.position.x, (int)_t.position.y);
				yf = true;
			}
		}
		if (Input.GetMouseButtonDown(0))
		{
			getButtonHit((int)Input.mousePosition.x, (int)Input.mousePosition.y);
			yf = true;
		}
		if (!yf)
		{
			yfClear = true;
		}
	}
	
	public virtual void getButtonHit( int x,  int y)
	{
		// Only the bottom fifth counts. The corner zones are 90 × yAdj pixels wide, e.g. 180 on a
		// 640-high screen.
		if (y < Screen.height * 0.2f)
		{
			if (x < 90 * yAdj && yfClear)
			{
				StartCoroutine(end());
			}
			if (x > Screen.width - 90 * yAdj && yfClear)
			{
				// Cleared so the same press cannot skip another page until it is released.
				yfClear = false;
				nexty();
			}
		}
	}
	
	public virtual void nexty()
	{
		dispText = string.Empty;
		whichText++;
		// Cards from the finished page are removed at once, even if their fade-out is still
		// running.
		if (currPFs[0])
		{
			Destroy(currPFs[0]);
		}
		if (currPFs[1])
		{
			Destroy(currPFs[1]);
		}
		if (whichText >= texty.Length)
		{
			// After the last page the coroutine loads scene 0; otherwise the new page restarts
			// with the base timings.
			StartCoroutine(end());
		}
		else
		{
			letterAdvance = -1;
			dynTimeInc = timeInc;
			dynPauseInc = pauseInc;
			state = "write";
		}
	}
	
	public virtual IEnumerator end()
	{
		// Set first, so the reveal stops and OnGUI draws the loading screen during the 0.2 s wait.
		state = "end";
		yield return new WaitForSeconds(0.2f);
		// When FromLS is 1, stores Quit = 2 before scene 0 loads.
		if (PlayerPrefs.GetInt("FromLS",0) == 1)
		{
			PlayerPrefs.SetInt("Quit",2);
		}
		Application.LoadLevel(0);
	}
	
	public virtual void inCard( int which)
	{
		GameObject _c = Object.Instantiate(cardPFs[which], Vector3.zero, Quaternion.identity) as GameObject;
		// The name lets outCard find this card with GameObject.Find.
		_c.name = "card" + which;
		if (which == 3)
		{
			currPFs[1] = _c;
		}
		else
		{
			// A new card in slot 0 replaces the reference without destroying the previous card.
			currPFs[0] = _c;
		}
		// Cards 0 to 3 move to the text origin and shrink with the text on narrow screens. Higher
		// cards stay at the world origin at prefab scale.
		if (which < 4)
		{
			_c.transform.position = GUItexts[0].transform.position;
			_c.transform.localScale = new Vector3(Mathf.Clamp01(aspectMult),Mathf.Clamp01(aspectMult),1f);
		}
		IntroCardAnim _cardAnim = (IntroCardAnim)_c.GetComponent(typeof(IntroCardAnim));
		_cardAnim.dur = 0.25f;
		_cardAnim.StartCoroutine(_cardAnim.fadeIn());
	}
	
	public virtual void outCard( int which)
	{
		GameObject _c = GameObject.Find("card" + which);
		if (_c)
		{
			IntroCardAnim _cardAnim = (IntroCardAnim)_c.GetComponent(typeof(IntroCardAnim));
			// Fades out with dur 5, against 0.25 for the fade-in. A card name that is not found is
			// ignored.
			_cardAnim.dur = 5;
			_cardAnim.StartCoroutine(_cardAnim.fadeOut());
		}
	}
	
	public virtual void anim( int which)
	{
		// Only code 0 has an effect, which is to play the fader's faderOut clip.
		if (which == 0)
		{
			fader.animation.Play("faderOut");
		}
	}
	
	public virtual void Main()
	{
	}
}
