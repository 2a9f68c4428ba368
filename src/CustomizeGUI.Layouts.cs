/*
 * Places the menu camera and the menu's 3D objects for each menu state. startPos1 and startPos2
 * write transforms directly for an immediate layout. levelSelect, cusMenu and zoomMenu save
 * menuState into oldState, set a new menuState, and mostly assign tar-prefixed targets plus the go
 * and patSubGo flags; these methods never move objects toward those targets themselves. Most
 * horizontal offsets are multiplied by aspectMult clamped to the range 1 to 2. cusMenu reads both
 * menuState and oldState, so each transition must save oldState before overwriting menuState.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class CustomizeGUI : MonoBehaviour
{

		/// <summary>
		/// Snaps the scene straight into its opening layout by writing localPosition on each
		/// object. The only targets it sets are roButtonTar and customizeButtonTar, and each equals
		/// the position just given to its button, so target and transform agree.
		/// </summary>
		public virtual void startPos1 ()
		{
				introAnimation.KillCam ();
				// y = 100 parks the artifact info panel far above the other objects, which sit
				// between y -1 and 4; startPos2 and levelSelect use the same spot, and cusMenu
				// gives it a target of y 0.19.
				cusArtifactInfo.transform.localPosition = new Vector3 (-1.8f * Mathf.Clamp (aspectMult, 1, 2), 100, 14);
				levelSelectOn = false;
				// Worked example: with aspectMult 1.5, x = -0.957 * 1.5 + 0.25 = -1.1855. An
				// aspectMult of 0.8 clamps up to 1, giving -0.707, and anything above 2 is capped,
				// giving -1.664. optionsV mirrors this on the right.
				optionsX.transform.localPosition = new Vector3 (-0.957f * Mathf.Clamp (aspectMult, 1, 2) + 0.25f, -1, 3);
				optionsV.transform.localPosition = new Vector3 (0.957f * Mathf.Clamp (aspectMult, 1, 2) - 0.25f, -1, 3);
				mainMenuObj.transform.localPosition = new Vector3 (0, -0.55f, 6.2f);
				// Only x is rewritten for the selector and the color rows; y and z are read back
				// from the current transform, so whatever placement they already have is kept.
				patternSelector.transform.localPosition = new Vector3 (-5 * Mathf.Clamp (aspectMult, 1, 2), patternSelector.transform.localPosition.y, patternSelector.transform.localPosition.z);
				patColorSwitcher.transform.localPosition = new Vector3 (-8 * Mathf.Clamp (aspectMult, 1, 2), patColorSwitcher.transform.localPosition.y, patColorSwitcher.transform.localPosition.z);
				customizeButton.transform.localPosition = new Vector3 (0, 1, 3);
				@base.transform.localPosition = new Vector3 (-2.7f * Mathf.Clamp (aspectMult, 1, 2), 4, 14);
				boosters.transform.localPosition = new Vector3 (2.7f * Mathf.Clamp (aspectMult, 1, 2), 4, 14);
				pattern.transform.localPosition = new Vector3 (-0.5f * Mathf.Clamp (aspectMult, 1, 2), 4, 14);
				roButton.transform.localPosition = new Vector3 (0, -1, 3);
				roButtonTar = new Vector3 (0, -1, 3);
				menuTab.transform.localPosition = new Vector3 (menuTab.transform.localPosition.x, 4, menuTab.transform.localPosition.z);
				playButton.transform.localPosition = new Vector3 (0, 3.2f, 0.52f);
				optionsButton.transform.localPosition = new Vector3 (0, 3.2f, 0.286f);
				clearDataButton.transform.localPosition = new Vector3 (-1.7f * Mathf.Clamp (aspectMult, 1, 2), clearDataButton.transform.localPosition.y, clearDataButton.transform.localPosition.z);
				customizeButtonTar = new Vector3 (0, 1, 3);
				rgbBoost.transform.localPosition = new Vector3 (9 * Mathf.Clamp (aspectMult, 1, 2), rgbBoost.transform.localPosition.y, rgbBoost.transform.localPosition.z);
				// The base sliders sit 4 units apart at x -17, -13 and -9 and the pattern sliders
				// mirror them at 17, 13 and 9, all times the clamped aspect factor, so wider
				// screens push them further out.
				rBase.transform.localPosition = new Vector3 (-17 * Mathf.Clamp (aspectMult, 1, 2), rBase.transform.localPosition.y, rBase.transform.localPosition.z);
				gBase.transform.localPosition = new Vector3 (-13 * Mathf.Clamp (aspectMult, 1, 2), gBase.transform.localPosition.y, gBase.transform.localPosition.z);
				bBase.transform.localPosition = new Vector3 (-9 * Mathf.Clamp (aspectMult, 1, 2), bBase.transform.localPosition.y, bBase.transform.localPosition.z);
				rPat.transform.localPosition = new Vector3 (17 * Mathf.Clamp (aspectMult, 1, 2), rPat.transform.localPosition.y, rPat.transform.localPosition.z);
				gPat.transform.localPosition = new Vector3 (13 * Mathf.Clamp (aspectMult, 1, 2), gPat.transform.localPosition.y, gPat.transform.localPosition.z);
				bPat.transform.localPosition = new Vector3 (9 * Mathf.Clamp (aspectMult, 1, 2), bPat.transform.localPosition.y, bPat.transform.localPosition.z);
				selectL.transform.localPosition = new Vector3 (-6.2f * Mathf.Clamp (aspectMult, 1, 2), 0.18f, 14);
				selectR.transform.localPosition = new Vector3 (6.2f * Mathf.Clamp (aspectMult, 1, 2), 0.18f, 14);
				// The camera starts far back at z -245.5, the same point that startPos2 and
				// levelSelect use as tarCam.
				Camera.main.transform.localPosition = new Vector3 (0, -6.3f, -245.5f);
				ApplyColors ();
		}

		/// <summary>
		/// Enters the level-select layout with no transition. It writes the same kind of targets
		/// levelSelect writes and also snaps the matching transforms. Unlike levelSelect it has no
		/// delay, leaves menuState, oldState and go untouched, and starts no coroutine.
		/// </summary>
		public virtual void startPos2 ()
		{
			
				introAnimation.KillCam ();
				// The saved "Level" value is a global index, and subtracting ten per world gives
				// the index within the current world: a stored 23 with worldNum 2 yields 3. With
				// no saved key the default 0 yields -10 * worldNum.
				selectedLevel = PlayerPrefs.GetInt ("Level", 0) - worldNum * 10;
				customizeButtonTar = new Vector3 (0, 1, 3);
				mainMenuObjTar = new Vector3 (0, -0.55f, -1);
				playButtonTar = new Vector3 (0, 0, 0.52f);
				optionsButtonTar = new Vector3 (0, 0, 0.286f);
				levelSelectObj.transform.position = new Vector3 (0, levelSelectObj.transform.position.y, levelSelectObj.transform.position.z);
				levelSelectTar = new Vector3 (0, 0, 8);
				tarCam = new Vector3 (0, -6.3f, -245.5f);
				tarCamRo = Quaternion.Euler (27, 0, 0);
				// worldNum indexes LStitle_texes directly, so it must lie within the array's
				// length; levelSelect does the same lookup.
				LStitle.mainTexture = LStitle_texes [worldNum];
				tarSelectL = new Vector3 (-6.2f * Mathf.Clamp (aspectMult, 1, 2), 0.18f, 14);
				tarSelectR = new Vector3 (6.2f * Mathf.Clamp (aspectMult, 1, 2), 0.18f, 14);
				patColorMenu ();
				patSubGo = false;
				// The selector's target x is -10 times the factor, while its transform is snapped
				// below to -5 times the factor, so the two start apart.
				tarPatternSelector = -10 * Mathf.Clamp (aspectMult, 1, 2);
				tarPatColorSwitcher = -8 * Mathf.Clamp (aspectMult, 1, 2);
				tarBase = new Vector3 (-2.7f * Mathf.Clamp (aspectMult, 1, 2), 4, 14);
				tarBoosters = new Vector3 (2.7f * Mathf.Clamp (aspectMult, 1, 2), 4, 14);
				tarPattern = new Vector3 (0, 4, 14);
				tarMenuTabY = 4;
				tarMenuTabColor = new Vector4 (0, 0, 0, 1);
				tarRGBboost = 9 * Mathf.Clamp (aspectMult, 1, 2);
				tarRBase = -17 * Mathf.Clamp (aspectMult, 1, 2);
				tarGBase = -13 * Mathf.Clamp (aspectMult, 1, 2);
				tarBBase = -9 * Mathf.Clamp (aspectMult, 1, 2);
				tarRPat = 17 * Mathf.Clamp (aspectMult, 1, 2);
				tarGPat = 13 * Mathf.Clamp (aspectMult, 1, 2);
				tarBPat = 9 * Mathf.Clamp (aspectMult, 1, 2);
				optionsXTar = new Vector3 (-0.957f * Mathf.Clamp (aspectMult, 1, 2) + 0.25f, -0.527f, 3);
				optionsVTar = new Vector3 (0.957f * Mathf.Clamp (aspectMult, 1, 2) - 0.25f, -0.527f, 3);
				cusArtifactInfo.transform.localPosition = new Vector3 (-1.8f * Mathf.Clamp (aspectMult, 1, 2), 100, 14);
				levelSelectOn = false;
				roButton.transform.localPosition = new Vector3 (0, -1, 3);
				roButtonTar = new Vector3 (0, -1, 3);
				optionsX.transform.localPosition = new Vector3 (-0.957f * Mathf.Clamp (aspectMult, 1, 2) + 0.25f, -0.527f, 3);
				// The negative x scale mirrors optionsX against optionsV, which gets +0.5.
				optionsX.transform.localScale = new Vector3 (-0.5f, 0.22f, 0.22f);
				optionsV.transform.localPosition = new Vector3 (0.957f * Mathf.Clamp (aspectMult, 1, 2) - 0.25f, -0.527f, 3);
				optionsV.transform.localScale = new Vector3 (0.5f, 0.22f, 0.22f);
				// z -1 here, against 6.2 in startPos1, matches the mainMenuObjTar set above.
				mainMenuObj.transform.localPosition = new Vector3 (0, -0.55f, -1);
				patternSelector.transform.localPosition = new Vector3 (-5 * Mathf.Clamp (aspectMult, 1, 2), patternSelector.transform.localPosition.y, patternSelector.transform.localPosition.z);
				patColorSwitcher.transform.localPosition = new Vector3 (-8 * Mathf.Clamp (aspectMult, 1, 2), patColorSwitcher.transform.localPosition.y, patColorSwitcher.transform.localPosition.z);
				customizeButton.transform.localPosition = new Vector3 (0, 1, 3);
				@base.transform.localPosition = new Vector3 (-2.7f * Mathf.Clamp (aspectMult, 1, 2), 4, 14);
				boosters.transform.localPosition = new Vector3 (2.7f * Mathf.Clamp (aspectMult, 1, 2), 4, 14);
				pattern.transform.localPosition = new Vector3 (-0.5f, 4, 14);
				menuTab.transform.localPosition = new Vector3 (menuTab.transform.localPosition.x, 4, menuTab.transform.localPosition.z);
				playButton.transform.localPosition = new Vector3 (0, 3.2f, 0.52f);
				optionsButton.transform.localPosition = new Vector3 (0, 3.2f, 0.286f);
				clearDataButton.transform.localPosition = new Vector3 (-1.7f * Mathf.Clamp (aspectMult, 1, 2), clearDataButton.transform.localPosition.y, clearDataButton.transform.localPosition.z);
				customizeButtonTar = new Vector3 (0, 1, 3);
				rgbBoost.transform.localPosition = new Vector3 (9 * Mathf.Clamp (aspectMult, 1, 2), rgbBoost.transform.localPosition.y, rgbBoost.transform.localPosition.z);
				rBase.transform.localPosition = new Vector3 (-17 * Mathf.Clamp (aspectMult, 1, 2), rBase.transform.localPosition.y, rBase.transform.localPosition.z);
				gBase.transform.localPosition = new Vector3 (-13 * Mathf.Clamp (aspectMult, 1, 2), gBase.transform.localPosition.y, gBase.transform.localPosition.z);
				bBase.transform.localPosition = new Vector3 (-9 * Mathf.Clamp (aspectMult, 1, 2), bBase.transform.localPosition.y, bBase.transform.localPosition.z);
				rPat.transform.localPosition = new Vector3 (17 * Mathf.Clamp (aspectMult, 1, 2), rPat.transform.localPosition.y, rPat.transform.localPosition.z);
				gPat.transform.localPosition = new Vector3 (13 * Mathf.Clamp (aspectMult, 1, 2), gPat.transform.localPosition.y, gPat.transform.localPosition.z);
				bPat.transform.localPosition = new Vector3 (9 * Mathf.Clamp (aspectMult, 1, 2), bPat.transform.localPosition.y, bPat.transform.localPosition.z);
				levelSelectObj.transform.localPosition = new Vector3 (0, 0, 8);
				selectL.transform.localPosition = new Vector3 (-6.2f * Mathf.Clamp (aspectMult, 1, 2), 0.18f, 14);
				selectR.transform.localPosition = new Vector3 (6.2f * Mathf.Clamp (aspectMult, 1, 2), 0.18f, 14);
				Camera.main.transform.localPosition = new Vector3 (0, -6.3f, -245.5f);
				ApplyColors ();
		}

		/// <summary>
		/// Coroutine that switches to level select after a 0.3 s pause. It has to be run through
		/// StartCoroutine, because calling it directly only creates the enumerator and none of its
		/// body runs.
		/// </summary>
		public virtual IEnumerator levelSelect ()
		{
				yield return new WaitForSeconds (0.3f);
				// Both timestamps are taken after the wait, so they mark when the transition
				// actually begins, not when it was requested.
				moveTime = Time.time;
				moveTime2 = Time.time;
				levelSelectObj.transform.position = new Vector3 (0, levelSelectObj.transform.position.y, levelSelectObj.transform.position.z);

				// World 6 always takes the tutorial update, whatever gamePhase is. Other worlds
				// use RunNumberUpdate once gamePhase reaches 2 and RunArtUpdate below that. All
				// three run before menuState changes, so any of them reading it sees the state
				// being left.
				if (worldNum != 6) {
						if (gamePhase >= 2)
								RunNumberUpdate ();
						else
								RunArtUpdate ();
				} else {
						RunTutorialUpdate ();
				}

				selectable = false;
				selectionOn = false;
				cusArtifactInfo.transform.localPosition = new Vector3 (-1.8f * Mathf.Clamp (aspectMult, 1, 2), 100, 14);
				// oldState must be captured before menuState is overwritten. cusMenu treats an
				// oldState of "levelSelect" like "zoom", snapping the parts into a spread row
				// instead of pulling them to the center.
				oldState = menuState;
				menuState = "levelSelect";
				customizeButtonTar = new Vector3 (0, 1, 3);
				mainMenuObjTar = new Vector3 (0, -0.55f, -1);
				playButtonTar = new Vector3 (0, 0, 0.52f);
				optionsButtonTar = new Vector3 (0, 0, 0.286f);
				levelSelectTar = new Vector3 (0, 0, 8);
				tarCam = new Vector3 (0, -6.3f, -245.5f);
				tarCamRo = Quaternion.Euler (27, 0, 0);
				LStitle.mainTexture = LStitle_texes [worldNum];
				tarSelectL = new Vector3 (-6.2f * Mathf.Clamp (aspectMult, 1, 2), 0.18f, 14);
				tarSelectR = new Vector3 (6.2f * Mathf.Clamp (aspectMult, 1, 2), 0.18f, 14);
				patColorMenu ();
				patSubGo = false;
				tarPatternSelector = -10 * Mathf.Clamp (aspectMult, 1, 2);
				tarPatColorSwitcher = -8 * Mathf.Clamp (aspectMult, 1, 2);
				tarBase = new Vector3 (-2.7f, 4, 14);
				tarBoosters = new Vector3 (2.7f, 4, 14);
				tarPattern = new Vector3 (0, 4, 14);
				tarMenuTabY = 4;
				tarMenuTabColor = new Vector4 (0, 0, 0, 1);
				tarRGBboost = 9 * Mathf.Clamp (aspectMult, 1, 2);
				tarRBase = -17 * Mathf.Clamp (aspectMult, 1, 2);
				tarGBase = -13 * Mathf.Clamp (aspectMult, 1, 2);
				tarBBase = -9 * Mathf.Clamp (aspectMult, 1, 2);
				tarRPat = 17 * Mathf.Clamp (aspectMult, 1, 2);
				tarGPat = 13 * Mathf.Clamp (aspectMult, 1, 2);
				tarBPat = 9 * Mathf.Clamp (aspectMult, 1, 2);
				roButton.transform.localPosition = new Vector3 (0, -1, 3);
				roButtonTar = new Vector3 (0, -1, 3);
				optionsXTar = new Vector3 (-0.957f * Mathf.Clamp (aspectMult, 1, 2) + 0.25f, -0.527f, 3);
				optionsVTar = new Vector3 (0.957f * Mathf.Clamp (aspectMult, 1, 2) - 0.25f, -0.527f, 3);
				// go is raised only after every target above is written. updateLS is started as
				// its own coroutine and not yielded on, so this coroutine finishes here while
				// updateLS keeps running.
				go = true;
				StartCoroutine(updateLS());
		}

		/// <summary>
		/// Coroutine for the customize view. selectable is cleared before the optional wait, so it
		/// is already false during the pause.
		/// </summary>
		public virtual IEnumerator cusMenu ()
		{
				selectable = false;

				// menuState is read before it is overwritten below. Coming from zoomMenu there is
				// no pause; every other state waits 0.3 s.
				if (menuState != "zoom")
						yield return new WaitForSeconds(0.3f);

				moveTime = Time.time;
				moveTime2 = Time.time;
				customizeButtonTar = new Vector3 (0, 0.523f, 3);
				// The Vector4 converts implicitly to a Color, here mid gray at full alpha.
				sliderMat.SetColor ("_Emission", new Vector4 (0.5f, 0.5f, 0.5f, 1));
				oldState = menuState;
				menuState = "cusMenu";
				// Below gamePhase 2 the artifact panel gets a visible target at y 0.19. Unless
				// shipNum is 10, it is also put back at the y 100 parking spot, so it starts from
				// there.
				if (gamePhase < 2) {
						cusArtifactInfoTar = new Vector3 (-1.8f * Mathf.Clamp (aspectMult, 1, 2), 0.19f, 14);

						if (shipNum != 10)
								cusArtifactInfo.transform.localPosition = new Vector3 (-1.8f * Mathf.Clamp (aspectMult, 1, 2), 100, 14);
				}
				levelSelectTar = new Vector3 (0, 0, -10);
				mainMenuObjTar = new Vector3 (0, -0.55f, -1);
				patColorMenu ();
				patSubGo = true;
				tarPatternSelector = -10 * Mathf.Clamp (aspectMult, 1, 2);
				tarPatColorSwitcher = -8 * Mathf.Clamp (aspectMult, 1, 2);
				// From any state other than levelSelect or zoom, the three parts get targets close
				// together near the center with enlarged scales. From those two states they are
				// snapped to a spread row at z 15 with matching targets, and their scale targets
				// are left unchanged.
				if (oldState != "levelSelect" && oldState != "zoom") {
						tarBase = new Vector3 (-0.3f, 3.5f, 15);
						tarBaseScale = new Vector3 (3f, 1, 4f);
						tarBoosters = new Vector3 (0.3f, 3.5f, 15);
						tarBoostersScale = new Vector3 (3f, 1, 4f);
						tarPattern = new Vector3 (0.045f, 3.5f, 14);
						tarPatternScale = new Vector3 (3.39f, 1f, 3.39f);
				} else {
						@base.transform.localPosition = new Vector3 (-2.7f, 4, 15);
						boosters.transform.localPosition = new Vector3 (2.7f, 4, 15);
						pattern.transform.localPosition = new Vector3 (0, 4, 15);
						tarBase = new Vector3 (-2.7f, 4, 15);
						tarBoosters = new Vector3 (2.7f, 4, 15);
						tarPattern = new Vector3 (0, 4, 15);
				}
				// The tab's y is snapped to 3.5 at once; only its color is given a target.
				menuTab.transform.localPosition = new Vector3 (menuTab.transform.localPosition.x, 3.5f, menuTab.transform.localPosition.z);
				tarMenuTabColor = new Vector4 (0, 0, 0, 1);
				tarRGBboost = 9 * Mathf.Clamp (aspectMult, 1, 2);
				tarRBase = -17 * Mathf.Clamp (aspectMult, 1, 2);
				tarGBase = -13 * Mathf.Clamp (aspectMult, 1, 2);
				tarBBase = -9 * Mathf.Clamp (aspectMult, 1, 2);
				tarRPat = 17 * Mathf.Clamp (aspectMult, 1, 2);
				tarGPat = 13 * Mathf.Clamp (aspectMult, 1, 2);
				tarBPat = 9 * Mathf.Clamp (aspectMult, 1, 2);
				tarX = new Vector3 (-1.26f, -1.8f, 14);
				tarV = new Vector3 (1.26f, -1.8f, 14);
				tarSelectL = new Vector3 (-3.6f, 0.18f, 14);
				tarSelectR = new Vector3 (3.6f, 0.18f, 14);
				// The camera target jumps from z -245.5 to -6.6, bringing it close to the
				// customize objects, and the pitch becomes 28 degrees.
				tarCam = new Vector3 (0, -8.8f, -6.6f);
				tarCamRo = Quaternion.Euler (28, 0, 0);
				optionsXTar = new Vector3 (-0.957f * Mathf.Clamp (aspectMult, 1, 2) + 0.25f, -0.527f, 3);
				optionsVTar = new Vector3 (0.957f * Mathf.Clamp (aspectMult, 1, 2) - 0.25f, -0.527f, 3);
				roButtonTar = new Vector3 (0, -0.527f, 3);
				// Returning from base, pat or booster resets roButton's x to 0 at once, while y
				// and z stay as they are until roButtonTar is reached.
				if (oldState == "base" || oldState == "pat" || oldState == "booster") {
						roButton.transform.localPosition = new Vector3 (0, roButton.transform.localPosition.y, roButton.transform.localPosition.z);
				}
				go = true;
				patSubGo = true;
		}

		/// <summary>
		/// This method runs synchronously with no delay, unlike levelSelect and cusMenu. It records
		/// the previous state first; cusMenu skips its wait when coming from here.
		/// </summary>
		public virtual void zoomMenu ()
		{
				oldState = menuState;
				menuState = "zoom";

				menuTab.transform.localPosition = new Vector3 (menuTab.transform.localPosition.x, 3.5f, menuTab.transform.localPosition.z);
				tarMenuTabColor = new Vector4 (0, 0, 0, 1);
				tarRGBboost = 9 * Mathf.Clamp (aspectMult, 1, 2);
				tarRBase = -17 * Mathf.Clamp (aspectMult, 1, 2);
				tarGBase = -13 * Mathf.Clamp (aspectMult, 1, 2);
				tarBBase = -9 * Mathf.Clamp (aspectMult, 1, 2);
				tarRPat = 17 * Mathf.Clamp (aspectMult, 1, 2);
				tarGPat = 13 * Mathf.Clamp (aspectMult, 1, 2);
				tarBPat = 9 * Mathf.Clamp (aspectMult, 1, 2);
				// The pattern list keeps its current x, so only its height and depth change.
				tarPatternList = new Vector3 (patternList.transform.localPosition.x, -3, 13);
				tarPatColorSwitcher = -8 * Mathf.Clamp (aspectMult, 1, 2);
				customizeButtonTar = new Vector3 (0, 1, 3);
				moveTime = Time.time;
				moveTime2 = Time.time;

				tarBase = new Vector3 (-2.7f, 4, 14);
				tarBoosters = new Vector3 (2.7f, 4, 14);
				tarPattern = new Vector3 (0, 4, 14);
				tarSelectL = new Vector3 (-6.2f * Mathf.Clamp (aspectMult, 1, 2), 0.18f, 14);
				tarSelectR = new Vector3 (6.2f * Mathf.Clamp (aspectMult, 1, 2), 0.18f, 14);
				// The zoom camera sits closer still than the customize view, at z -3.73 and lower
				// at y -11.3, pitched 25 degrees.
				tarCam = new Vector3 (0, -11.3f, -3.73f);
				tarCamRo = Quaternion.Euler (25, 0, 0);
				tarPatternSelector = -10 * Mathf.Clamp (aspectMult, 1, 2);
				roButtonTar = new Vector3 (0, -0.527f, 3);
				// These offsets differ from the other menus: at aspectMult 1, x = -0.9575 + 0.1775
				// = -0.78 instead of -0.707, and y drops to -1 from -0.527.
				optionsXTar = new Vector3 (-0.9575f * Mathf.Clamp (aspectMult, 1, 2) + 0.1775f, -1, 3);
				optionsVTar = new Vector3 (0.9575f * Mathf.Clamp (aspectMult, 1, 2) - 0.1775f, -1, 3);
				// Unlike cusMenu, selectable is not changed here, and both flags are raised in the
				// same frame as the call.
				go = true;
				patSubGo = true;
		}

}
