/*
 * Drives the whole customization front end once per frame. It first acts on the touch or mouse
 * state gathered on the previous frame, then clears that state, polls fresh input, and finally
 * eases menus, ships and backgrounds toward their targets. Input is reduced to shared fields that
 * the handlers read: touchPhase as a string ("Began", "Moved", "Stationary", "Hold", "Ended",
 * "EndedMove", "EndedHold" or "None"), hitname from a raycast, deltaPos, beganPos, lastPos and
 * xTouch. Most drag and release handlers at the top act one frame after the input arrives, while
 * the "Began" and slider handlers act in the same frame. Transitions are driven by the flags go,
 * shipGo, LSgo and patSubGo and by timers measured from moveTime. The ship spins continuously
 * except in the booster, zoom, intro and loading states.
 */
using System;
using UnityEngine;

public partial class CustomizeGUI : MonoBehaviour
{
	/// <summary>
	/// The order of steps matters. Pattern-list scrolling runs first, then the handlers for last
	/// frame's Moved, Hold and release states, then touchPhase, hitname and deltaPos are reset.
	/// Fresh polling follows (skipped while menuState is "loading"), then the same-frame "Began"
	/// and slider handlers, then the animation blocks. Moving the reset above the handlers would
	/// mean they never see a release or a drag.
	/// </summary>
	public virtual void  Update () {
// While patSubGo is sliding the pattern sub-page in, patListDelta is zeroed instead, so a leftover
// fling can't move the list during that transition.
if (!patSubGo)
{
    // The list is only moved while the pattern menu is open; the scroll input below is further
    // limited to its browser page.
    if (menuState == "pat")
    {
        if (patSubState == "browser")
        {
            // tempAdj selects the screen scale factor used by every threshold below: yAdj when
            // aspectMult is under 1, xAdj otherwise. The slider, hold and zoom code uses the same
            // split.
            if (aspectMult < 1)
                tempAdj = yAdj;
            else
            tempAdj = xAdj;

            // Only drags that began in the lower two fifths of the screen scroll the list.
            // Screen.height / 5 is integer division, so on a 1136-pixel-high screen the cutoff is
            // 227 * 2 = 454 pixels up from the bottom.
            if ((touchPhase == "Moved" || touchPhase == "Hold") && (beganPos.y < (Screen.height / 5 * 2)))
            {
                // Converts this frame's horizontal finger movement into list units; with tempAdj
                // 1, a 115-pixel drag gives 2 units. The value is kept between frames and applied
                // further down, so it keeps moving the list after the finger stops until it is
                // zeroed or decays.
                patListDelta = (deltaPos.x) / (57.5f * tempAdj);

                // The gesture counts as a scroll once the frame delta, or the total travel from
                // beganPos, exceeds one scaled unit. This blocks the tap-to-select test below
                // until the next "Began" clears scrolling.
                if (Mathf.Abs(deltaPos.x) > (1 * tempAdj) || (Mathf.Abs(lastPos.x - beganPos.x) > (1 * tempAdj)))
                    scrolling = true;
            }
            
            // A thumbnail is chosen only on a plain release that was not flagged as a scroll and
            // drifted less than 10 scaled units vertically between press and release. hitname and
            // hit still hold the raycast from the frame the finger lifted.
            if ((touchPhase == "Ended") && (scrolling == false) && (Mathf.Abs(endedPos.y - beganPos.y) < (10 * tempAdj)) && (hitname == "texThumb(Clone)"))
            {
                // Stores where the list sat when the choice was made. It then reads the texture
                // index from the tapped thumbnail's ThumbScript, applies it through changePattern,
                // and moves the highlight onto that thumbnail's position.
                patListSelectedXpos = patternList.transform.localPosition.x;
                thumbScript = (ThumbScript)hit.transform.GetComponent("ThumbScript");
                curTexNum = thumbScript.texNum;
                changePattern(thumbScript.texNum);
                patHighLight.transform.position = new Vector3(hit.transform.position.x, (hit.transform.position.y), hit.transform.position.z);
                
                // Every sound played in this method is gated on sfx being non-zero.
                if (sfx != 0)
                    audio.PlayOneShot(blip2);

                // Find the selection object, bind it to the BBTab, and flicker it.
                selectionObj.transform.localScale = new Vector3(1.5f, 4, 1);
                // selection() runs only after the highlight has been rescaled to thumbnail size,
                // and the flicker coroutine is started on top of it.
                selection();
                StartCoroutine(selectionFlicker());
            }

            // A finger resting still with a small frame delta stops the list at once. The
            // threshold grows with aspectMult clamped to 1..2: 50 pixels at aspect 1 and 100 at
            // aspect 2 or more.
            if ((touchPhase == "Stationary") && (Mathf.Abs(deltaPos.x) < (50 * Mathf.Clamp(aspectMult, 1, 2))))
                patListDelta = 0;
            
            // With no touch, each frame removes Time.deltaTime * 4 of the remaining speed. At 60
            // fps that is about 6.7% per frame, so the list glides to a stop instead of halting.
            if (touchPhase == "None")
                patListDelta = Mathf.Lerp(patListDelta, 0, Time.deltaTime * 4);
        }

        // Applies patListDelta to the list on every frame the pattern menu is open, whether or not
        // the browser page is showing, then clamps x to -51..-3.1 so a fling can't carry it past
        // either end. A list at -4 pushed by +2 ends at -3.1.
        Vector3 patListClamp = patternList.transform.localPosition;
        patListClamp.x = (patternList.transform.localPosition.x) + (patListDelta);
        patternList.transform.localPosition = patListClamp;
        patListClamp = patternList.transform.localPosition;
        patListClamp.x = Mathf.Clamp(patternList.transform.localPosition.x, -51, -3.1f);
        patternList.transform.localPosition = patListClamp;
    }
}
else
    patListDelta = 0;

    // CUSTOMIZATION MENU-BASED STUFF ------------------------------

    if ((touchPhase == "Hold") && (selectable == true) && (scrolling == false) && (hitname == "shipButton") && (menuState != "zoom"))
    {
        // A long press on the ship opens the zoom view, but only while taps are allowed, no scroll
        // has started and menuState isn't already "zoom". "Hold" is reported on every frame of a
        // long press, not just once.
        if (sfx != 0)
            audio.PlayOneShot(blip2);
        
        zoomMenu(); // Ro zooms the ship
    }

    // Any kind of release ends the gesture here: a plain tap, a drag, or a held press.
    if ((touchPhase == "EndedHold") || (touchPhase == "EndedMove") || (touchPhase == "Ended"))
    {

        // If curSlider is still "offsetBox" at release, the finger never moved far enough to
        // become a drag, which would have renamed it "offsetBox1". The touch is therefore handled
        // as a tap and runs PatToggle.
        if ((curSlider == "offsetBox") || (hitname == "offsetBox"))
            PatToggle();

        // Releasing while zoomed returns to whichever menu oldState recorded. An oldState other
        // than these four leaves the zoom view open.
        if (menuState == "zoom")
        {
            if (oldState == "cusMenu")
                StartCoroutine(cusMenu());
            if (oldState == "pat")
                patMenu();
            if (oldState == "booster")
                boosterMenu();
            if (oldState == "base")
                baseMenu();
        }

        curSlider = null; // This, in conjunction with checking if curSlider != null allows for a slider touch to roam freely off the slider bar, and not get re-triggered by moving onto a new part of another slider.
        // Re-enables taps after any release. The select_L and select_R handlers set selectable to
        // false to block repeats, and it stays false until this point.
        selectable = true;
    }
    
    // A quick release ("Ended") has already passed through the block above. This block adds the
    // level-select and ship-button actions, which run only when taps are allowed and the gesture
    // wasn't a scroll.
    if (touchPhase == "Ended")
    {
        if ((selectable == true) && (scrolling == false))
        {            
            // Level Select hitrest
            if ((menuState == "levelSelect"))
            {
                // Confirmation path: it runs only when the tapped name equals selected and no
                // level-number routine is running. It comes before the highlight block further
                // down, so a tap is judged against whatever an earlier tap selected.
                if ((hitname == selected) && (lsnFunctionRunning == false))
                {
                    // Maps the names "level0" to "level9" to 0 to 9. Any other name leaves
                    // selectedLevel as it was.
                    for (int i = 0; i < 10; i++)
                    {
                        if (hitname == "level" + i)
                            selectedLevel = i;
                    }
                    // 99 is the value this code treats as "no level chosen".
                    if (selectedLevel != 99)
                    {
                        if (worldNum != 6) // If a level is selected, and we're not in the 3DLC world...
                        {
                            StartCoroutine(selectionFlicker());
                            if (sfx != 0)
                                audio.PlayOneShot(blip1);
                            StartCoroutine(cusMenu());

                            // The world is packed into the tens digit of the level number, so
                            // world 2 and box 3 give level 23. oldLevel keeps this value so that
                            // level select can later reselect the same box; see the test against
                            // worldNum near the end of Update.
                            level = (selectedLevel) + (worldNum * 10);
                            oldLevel = level;
                        }

                        // If in the 3DLC world, check if they've selected levels 0 and 1, set them to their level code and take them to the customization menu
                        // But, if they select layers 5-9, load the cinematics straight to play.
                        else
                        {
                            // In world 6 only boxes 0 and 1 go on to the customize menu. Boxes 5
                            // to 9 start a cinematic directly, and boxes 2 to 4 do nothing when
                            // confirmed.
                            if ((selectedLevel >= 0) && (selectedLevel <= 1))
                            {

                                // On both world-6 paths, "FromLS" is stored as 1 in PlayerPrefs
                                // before anything else happens.
                                PlayerPrefs.SetInt("FromLS", 1);
                               
                                StartCoroutine(selectionFlicker());
                                if (sfx != 0)
                                    audio.PlayOneShot(blip1);
                                StartCoroutine(cusMenu());

                                level = (selectedLevel) + (worldNum * 10); // LEVEL = 60 or 61

                                // Box 1 of world 6 gives level 61. This switches shipNum to 10 and
                                // calls initAssets(1) before oldLevel is stored; box 0 (level 60)
                                // keeps the current ship.
                                if (level == 61)  // If Level = 61, switch to ship 10.
                                {
                                    shipNum = 10;
                                    initAssets(1);
                                }

                                oldLevel = level;
                            }

                            // Box-to-cinematic table: 5 plays loadCin(2), 6 plays 3, 7 plays 5, 8
                            // plays 4 and 9 plays 6. The argument doesn't rise with the box index,
                            // so it can't be computed from it.
                            if ((selectedLevel >= 5) && (selectedLevel <= 9))
                            {
                                PlayerPrefs.SetInt("FromLS", 1);
                                // This path plays the slow flicker animation on selectionSubObj
                                // and uses startSound, instead of the selectionFlicker coroutine
                                // and blip1 used by the other paths.
                                selectionSubObj.animation.Play("selectionSlowFlicker");
                                if (sfx != 0)
                                    audio.PlayOneShot(startSound);

                                // Loadcins for 3dlc levels.
                                if (selectedLevel == 5)
                                    StartCoroutine(loadCin(2));
                                if (selectedLevel == 6)
                                    StartCoroutine(loadCin(3));
                                if (selectedLevel == 7)
                                    StartCoroutine(loadCin(5));
                                if (selectedLevel == 8)
                                    StartCoroutine(loadCin(4));
                                if (selectedLevel == 9)
                                    StartCoroutine(loadCin(6));
                            }
                        }
                    }
                }
                        
                // Highlight path: while no level-number routine runs, any tap on a level box
                // resizes the highlight and records selectedLevel and level. A later tap on the
                // same box can then pass the confirmation test above.
                if (lsnFunctionRunning == false)
                {
                    // The ten explicit names here match the "level" + i loop below. A name outside
                    // level0 to level9 is ignored by both.
                    if ((hitname == "level0") || (hitname == "level1") || (hitname == "level2") || (hitname == "level3") || (hitname == "level4") || (hitname == "level5") || (hitname == "level6") || (hitname == "level7") || (hitname == "level8") || (hitname == "level9"))
                    {
                        selectionObj.transform.localScale = new Vector3(2.6f, 2.3f, 1);
                        selection();
                    }
                    for (int i = 0; i < 10; i++)
                    {
                        if (hitname == "level" + i)
                        {
                            selectedLevel = i;
                            level = (selectedLevel) + (worldNum * 10);
                        }
                    }
                }
            }

            // Ship Switcher
            if (hitname == "shipButton")
            {
                // A tap on the ship in cusMenu opens the base menu and moves the highlight to
                // customizeButton through falseSelection. A tap on the ship in any of the three
                // submenus returns to cusMenu instead.
                if (menuState == "cusMenu")
                {
                    baseMenu();

                    if (sfx != 0)
                        audio.PlayOneShot(blip1);

                    selectionObj.transform.localScale = new Vector3(2, 2, 1);
                    falseSelection(customizeButton);
                    StartCoroutine(selectionFlicker());
                } else
                if ((menuState == "base") || (menuState == "pat") || (menuState == "booster")) // If they're in the other menus, launch then back to the main cus menu.
                {
                    StartCoroutine(cusMenu());

                    if (sfx != 0)
                        audio.PlayOneShot(blip2);
                }
            }                
        }
        // Cleared here as well because this block also runs on "Ended" frames in which taps were
        // blocked.
        curSlider = null;
        selectable = true;
    }

    /////////////////
    //  Scroll cycles?
    /////////////////

    
    if ((touchPhase == "Moved") || (touchPhase == "Hold"))
    {
        // Drags act only while taps are allowed, so nothing in this block fires during a menu
        // transition.
        if (selectable == true)
        {
            if (menuState == "levelSelect")
            {
                // One swipe changes the world at most once. scrolling is set on the first frame
                // the horizontal delta passes 10 pixels and stays set until the next "Began".
                // Because the magnitude must exceed 10, deltaPos.x is never 0 here, so exactly one
                // of the two changeWorld calls runs.
                if ((scrolling == false) && (Mathf.Abs(deltaPos.x) > 10))
                {
                    scrolling = true;
                    if (deltaPos.x >= 0) // If movement is right                
                        changeWorld("R");

                    if (deltaPos.x <= 0) // If movement is left                
                        changeWorld("L");
                }

            }

            // If dealing with ship cycles.
            if ((menuState == "cusMenu") || (menuState == "base") || (menuState == "pat") || (menuState == "booster"))
            {
                // Make sure you're touching the ship. That's the only way to do it.
                if ((hitname == "shipButton") && (scrolling == false) && (Mathf.Abs(deltaPos.x) > 10))
                {
                    // Ships follow the same one-shot rule: a swipe that starts on the ship changes
                    // it once per touch, in the direction given by the sign of deltaPos.x.
                    scrolling = true;
                    
                    if (deltaPos.x >= 0) // If movement is right                
                        changeShip("R");

                    if (deltaPos.x <= 0) // If movement is left                
                        changeShip("L");

                    
                }
            }

            // OFFSET SLIDER STUFF
            if (curSlider == "offsetBox")
            {
                // A touch on the offset box becomes a drag ("offsetBox1") once it moves more than
                // 3 scaled units in one frame or in total. After that the release handler no
                // longer sees "offsetBox" and won't toggle. yAdj is used here in both layouts.
                if (Mathf.Abs(deltaPos.x) > 3 * yAdj || (Mathf.Abs(lastPos.x - beganPos.x) > (3 * yAdj)))
                    curSlider = "offsetBox1";
            }
        }
    }

    // Clears last frame's input so each handler above acts once per gesture step. The input code
    // below refills these fields; if no touch or button is down they stay empty, and touchPhase
    // reads "None" on the next frame.
    deltaPos = new Vector2(0, 0);
    hitname = null;
    touchPhase = "None";
    
    //MUSIC
    if ((musicObj.audio.isPlaying == false) && (loadingScript.loadOn != true) && (music != 0))
    {
        // Restarts the menu track whenever it has stopped, music is on and no loading screen is
        // up. The clip is loaded by name from Resources, assigned and played, then set to loop,
        // and a garbage collection is forced afterwards.
        AudioClip tempClip = (AudioClip)Resources.Load("intro loop");
        musicObj.audio.clip = tempClip;
        musicObj.audio.Play();
        musicObj.audio.loop = true;
        
        GC.Collect();
    }

    // touchTimeStart is 0 while nothing is pressed, so touchTime only grows during a touch. It
    // feeds the half-second hold test below.
    if (touchTimeStart != 0)
        touchTime = Time.time - touchTimeStart;
    
    // No input is read while loading, so touchPhase stays "None" and none of the handlers fire.
    if (menuState != "loading")
    {
        // If you're using a iPhone, use iPhone input, else mouse input.
        if (device == DevType.iPhone)
        {
            if (Input.touchCount > 0)
            {
                // Only the first touch is tracked; any other fingers are ignored.
                Touch touch = Input.GetTouch(0);
                
                // Setting up the Raycast.
                ray = Camera.main.ScreenPointToRay(touch.position);

                // The body also runs when the ray hits nothing, as long as a slider is claimed in
                // curSlider. This lets a dragged slider keep following the finger after it leaves
                // the bar.
                if ((Physics.Raycast(ray.origin,ray.direction * 10.0f, out hit)) || ((!string.IsNullOrEmpty(curSlider))))
                {
                    // While a slider is claimed, hitname stays null because it was reset above.
                    // point then keeps the slider's screen position from the press frame, so the
                    // conversions below measure from that fixed spot.
                    if (string.IsNullOrEmpty(curSlider)) // If you've nothing claiming it, just run normally.
                    {
                        hitname = hit.transform.name; // Detect whatever the ray hit.
                        point = Camera.main.WorldToScreenPoint(hit.transform.position);
                    }

                    // Pat offset slider
                    if ((hitname == "offsetBox") || (curSlider == "offsetBox1"))
                    {
                        // Offset slider: converts finger x into a knob position. With aspectMult
                        // under 1, the 115*yAdj track starts 57*yAdj left of the object's screen
                        // point, roughly centred on it. Otherwise the track starts 24*xAdj from
                        // the left edge of the screen. The left end maps to 0.48 and the right end
                        // to -0.48; with xAdj 1, x = 81.5 gives 0. The upper clamp here is 0.45.
                        if (aspectMult < 1)
                        {
                            xTouch = point.x - 57 * yAdj;
                            xTouch = Mathf.Clamp((((touch.position.x - xTouch) / (yAdj * 115)) * -0.96f) + 0.48f, -0.48f, 0.45f);
                        } else {
                            xTouch = Mathf.Clamp((((touch.position.x - (24 * xAdj)) / (115 * xAdj)) * -0.96f) + 0.48f, -0.48f, 0.45f);
                        }
                    } else
                    
                    // Pattern color sliders
                    if ((curSlider == "r_pat") || (curSlider == "g_pat") || (curSlider == "b_pat") ||
                         (hitname == "r_pat") || (hitname == "g_pat") || (hitname == "b_pat"))
                    {
                        // Pattern colour sliders use the same mapping over a 310-unit track. It
                        // starts 155*yAdj left of the object's screen point, or 154*xAdj from the
                        // screen edge. With xAdj 1, x = 309 gives 0, and x of 464 or more clamps
                        // to -0.48.
                        if (aspectMult < 1)
                        {
                            xTouch = point.x - 155 * yAdj;
                            xTouch = Mathf.Clamp((((touch.position.x - xTouch) / (yAdj * 310)) * -0.96f) + 0.48f, -0.48f, 0.48f);
                        } else {
                            xTouch = Mathf.Clamp((((touch.position.x - (154 * xAdj)) / (310 * xAdj)) * -0.96f) + 0.48f, -0.48f, 0.48f);
                        }
                    } else

                    // Boosters and Base sliders
                    if ((hitname == "RGB_boost") || (curSlider == "RGB_boost") ||
                        (curSlider == "r_base") || (curSlider == "g_base") || (curSlider == "b_base") ||
                        (hitname == "r_base") || (hitname == "g_base") || (hitname == "b_base"))
                    {
                        // Base and booster sliders use the pattern sliders' track width. In the
                        // aspectMult of 1 or more layout they start at 85*xAdj instead, so with
                        // xAdj 1, x = 240 gives 0.
                        if (aspectMult < 1)
                        {
                            xTouch = point.x - 155 * yAdj;
                            xTouch = Mathf.Clamp((((touch.position.x - xTouch) / (yAdj * 310)) * -0.96f) + 0.48f, -0.48f, 0.48f);
                        } else {
                            xTouch = Mathf.Clamp((((touch.position.x - 85 * xAdj) / (310 * xAdj)) * -0.96f) + 0.48f, -0.48f, 0.48f);
                        }
                    }
                }
                            
                // deltaPos is taken from the touch only on Moved frames. On other frames it stays
                // at the zero set above.
                if (touch.phase == TouchPhase.Moved)
                {
                    deltaPos = touch.deltaPosition;
                    touchPhase = "Moved";
                }
                
                if (touch.phase == TouchPhase.Stationary)
                    touchPhase = "Stationary";

                // Check if they're holding.
                if (touchTime > 0.5f)
                {
                    // After half a second, the touch counts as "Hold" if it is still within 3
                    // scaled units of beganPos on both axes, and as "Moved" otherwise, overriding
                    // the device's own phase. With xAdj 2, for example, the hold box is 6 pixels
                    // each way. touchPhase was reset this frame, so "Hold" is set again on every
                    // such frame.
                    if (aspectMult < 1)
                    {
                        if (!((Mathf.Abs(touch.position.x - beganPos.x) >= (3 * yAdj)) || (Mathf.Abs(touch.position.y - beganPos.y) >= (3 * yAdj))))
                            holdable = true;
                        else
                            holdable = false;
                    } else
                    {
                        if (!((Mathf.Abs(touch.position.x - beganPos.x) >= (3 * xAdj)) || (Mathf.Abs(touch.position.y - beganPos.y) >= (3 * xAdj))))
                            holdable = true;
                        else
                            holdable = false;
                    }

                    if ((holdable == true) && (touchPhase != "Hold"))
                    {
                        touchPhase = "Hold";
                    } else
                        touchPhase = "Moved";
                }

                // On touch-down the timer and start position are reset. beganPos drives the hold
                // box, the scroll thresholds and the thumbnail drift test.
                if (touch.phase == TouchPhase.Began)
                {
                    touchTimeStart = Time.time; // Get when they started the touch.
                    touchTime = 0;
                    beganPos = touch.position;

                    touchPhase = "Began";
                }
                // A release is classified by what this frame has already set. A touch shorter than
                // half a second ends as "Ended" even if it moved, because only the hold check sets
                // a phase on a release frame. Past half a second it becomes "EndedHold" inside the
                // hold box and "EndedMove" outside it. A cancelled touch is handled as a release.
                if ((touch.phase == TouchPhase.Ended) || (touch.phase == TouchPhase.Canceled))
                {
                    touchTimeStart = 0; // They're no longer touching.
                    touchTime = 0;
                    // endedPos is compared with beganPos by the thumbnail tap test on the next
                    // frame.
                    endedPos = touch.position;

                    if ((touchPhase != "Hold") && (touchPhase != "Moved"))
                        touchPhase = "Ended";
                    else if (touchPhase == "Moved")
                        touchPhase = "EndedMove";
                    else if (touchPhase == "Hold")
                        touchPhase = "EndedHold";
                }


                // X-Ref Touch Position for Menu Rotation
                if ((menuState == "zoom") || (hitname == "Ro"))
                    xTouch = (((Mathf.Clamp(aspectMult, 1, 2) * 2) * ((touch.position.x) / Screen.width)) - Mathf.Clamp(aspectMult, 1, 2));

                // Besides feeding the mouse delta, lastPos minus beganPos gives the total travel
                // used by the list-scroll and offset-slider drag tests.
                lastPos = touch.position; // Finally, get the last known position of the touch because it's required for the relative touching.
            }
        } else {
            // Setting up the Raycast.
            if ((Input.GetMouseButton(0)) || (Input.GetMouseButtonUp(0)))
            {
                // The mouse path mirrors the touch path. The raycast and slider conversions run
                // while the left button is held and on the frame it is released, using
                // Input.mousePosition in place of the touch position.
                ray = Camera.main.ScreenPointToRay(Input.mousePosition);

                if ((Physics.Raycast(ray.origin,ray.direction * 10.0f, out hit)) || ((!string.IsNullOrEmpty(curSlider))))
                {
                    if (string.IsNullOrEmpty(curSlider)) // If you've nothing claiming it, just run normally.
                    {
                        hitname = hit.transform.name; // Detect whatever the ray hit.
                        point = Camera.main.WorldToScreenPoint(hit.transform.position);
                    }
                            
                    // Pat offset slider
                    if ((hitname == "offsetBox") || (curSlider == "offsetBox1"))
                    {
                        if (aspectMult < 1)
                        {
                            xTouch = point.x - 57 * yAdj;
                            xTouch = Mathf.Clamp((((Input.mousePosition.x - xTouch) / (yAdj * 115)) * -0.96f) + 0.48f, -0.48f, 0.45f);
                        } else {
                             xTouch = Mathf.Clamp((((Input.mousePosition.x - (24 * xAdj)) / (115 * xAdj)) * -0.96f) + 0.48f, -0.48f, 0.45f);
                        }
                    } else

                    // Pattern color sliders
                    if ((curSlider == "r_pat") || (curSlider == "g_pat") || (curSlider == "b_pat") ||
                         (hitname == "r_pat") || (hitname == "g_pat") || (hitname == "b_pat"))
                    {
                        if (aspectMult < 1)
                        {
                            xTouch = point.x - 155 * yAdj;
                            xTouch = Mathf.Clamp((((Input.mousePosition.x - xTouch) / (yAdj * 310)) * -0.96f) + 0.48f, -0.48f, 0.48f);
                        } else {
                            xTouch = Mathf.Clamp((((Input.mousePosition.x - (154 * xAdj)) / (310 * xAdj)) * -0.96f) + 0.48f, -0.48f, 0.48f);
                        }
                    } else

                    // Boosters and Base sliders
                    if ((hitname == "RGB_boost") || (curSlider == "RGB_boost") ||
                        (curSlider == "r_base") || (curSlider == "g_base") || (curSlider == "b_base") ||
                        (hitname == "r_base") || (hitname == "g_base") || (hitname == "b_base"))
                    {
                        if (aspectMult < 1)
                        {
                            xTouch = point.x - 155 * yAdj;
                            xTouch = Mathf.Clamp((((Input.mousePosition.x - xTouch) / (yAdj * 310)) * -0.96f) + 0.48f, -0.48f, 0.48f);
                        } else {
                            xTouch = Mathf.Clamp((((Input.mousePosition.x - 85 * xAdj) / (310 * xAdj)) * -0.96f) + 0.48f, -0.48f, 0.48f);
                        }
                    }
                }

                // X-Ref Touch Position for Menu Rotation
                if ((menuState == "zoom") || (hitname == "Ro"))
                    xTouch = (((Mathf.Clamp(aspectMult, 1, 2) * 2) * ((Input.mousePosition.x) / Screen.width)) - Mathf.Clamp(aspectMult, 1, 2));
            }

            // The mouse has no delta of its own, so deltaPos is the movement since lastPos, the
            // position stored at the end of the previous frame. Any change at all counts as
            // "Moved".
            if (Input.GetMouseButton(0))
            {

                deltaPos = Input.mousePosition - (Vector3)lastPos;

                if (deltaPos == new Vector2(0, 0))
                    touchPhase = "Stationary";
                else
                    touchPhase = "Moved";
            }
                    
            // Uses the same half-second hold classification as the touch path, with the same
            // 3-unit scaled box around beganPos.
            if (touchTime > 0.5f) // If you're touching for over half a second.
            {
                if (aspectMult < 1)
                {
                    if (!((Mathf.Abs(Input.mousePosition.x - beganPos.x) >= (3 * yAdj)) || (Mathf.Abs(Input.mousePosition.y - beganPos.y) >= (3 * yAdj))))
                        holdable = true;
                    else
                        holdable = false;
                } else
                {
                    if (!((Mathf.Abs(Input.mousePosition.x - beganPos.x) >= (3 * xAdj)) || (Mathf.Abs(Input.mousePosition.y - beganPos.y) >= (3 * xAdj))))
                        holdable = true;
                    else
                        holdable = false;
                }

                if ((holdable == true) && (touchPhase != "Hold"))
                {
                    touchPhase = "Hold";
                } else
                    touchPhase = "Moved";
            }

            // Check for Press Down
            if (Input.GetMouseButtonDown(0))
            {
                // Press-down is checked after the hold test, so the first frame of a click always
                // reports "Began".
                touchTimeStart = Time.time; // Get when they started the touch.
                touchTime = 0;

                beganPos = Input.mousePosition;
                touchPhase = "Began";
            }
            // Check for Release
            if (Input.GetMouseButtonUp(0))
            {
                // As on the touch path, the release becomes plain "Ended" unless earlier steps
                // this frame set "Moved" or "Hold", which turn it into "EndedMove" or "EndedHold".
                touchTimeStart = 0; // They're no longer touching.
                touchTime = 0;
                            
                endedPos = (Vector2)Input.mousePosition;
                if ((touchPhase != "Hold") && (touchPhase != "Moved"))
                    touchPhase = "Ended";
                else if (touchPhase == "Moved")
                    touchPhase = "EndedMove";
                else if (touchPhase == "Hold")
                    touchPhase = "EndedHold";
            }
                
            lastPos = Input.mousePosition; // Finally, get the last known position of the touch because it's required for the relative touching.
        }
        // END OF SHITTY IPHONE/MOUSE SELECTOR STUFF ==========================
        
                
        if ((selectable == true) && (touchPhase == "Began"))
        {
            scrolling = false;
                
            if ((hitname != null) && (hitname != ""))
            {
                // Checking for intro lives
                if (introLives == true)
                {
                    // Tapping the title while the intro is alive ends it. menuState becomes
                    // "introOver", the title animation flag is cleared, the intro background's
                    // alpha drops straight to 0, and the main menu opens.
                    if(hitname == "Title"){
                        menuState = "introOver";

                        titleAni = false;
                        float a = 0;
                        Color tempC = introBG.color;
                        tempC.a = a;
                        introBG.color = tempC;
                                                
                        mainMenu();
                    }
                }

                if ((hitname == "offsetBox") || (hitname == "r_base") || (hitname == "g_base") || (hitname == "b_base") || (hitname == "RGB_boost") ||
                    (hitname == "r_pat") || (hitname == "g_pat") || (hitname == "b_pat"))
                {
                    // Claims the touched slider. Until release, the input code keeps routing
                    // xTouch to it even when the finger leaves the bar. "offsetBox" is claimed
                    // under that name and only starts dragging once it is renamed "offsetBox1".
                    curSlider = hitname;
                }

                // Which button are you touching?
                if ((hitname == "options") ||
                    (hitname == "clearData") ||
                    (hitname == "levelSelect") ||
                    (hitname == "SFX") ||
                    (hitname == "music") ||
                    (hitname == "speed"))
                {
                    // Find the selection object, bind it to the BBTab, and flicker it.
                    selectionObj.transform.localScale = new Vector3(1, 1, 1);
                    // Each family of buttons sets its own highlight scale before selection(), so
                    // the highlight fits that button's shape.
                    selection();
                }
                // The else-chain starts here. Names from the option buttons above also fall
                // through into it, but none of them match a branch.
                if ((hitname == "slow") ||
                    (hitname == "medium") ||
                    (hitname == "fast"))
                {
                    // Find the selection object, bind it to the BBTab, and flicker it.
                    selectionObj.transform.localScale = new Vector3(0.3f, 1, 1);
                    selection();
                }
                else
                if (hitname == "secret")
                {
                    // "secret" starts secretRoutine only while secretState is 0. Taps made while
                    // secretState is non-zero just count it up.
                    if (secretState == 0)
                        StartCoroutine(secretRoutine());
                    else
                        secretState ++;
                } else
                if ((hitname == "Yes") ||
                    (hitname == "No"))
                {
                    // Find the selection object, bind it to the BBTab, and flicker it.
                    selectionObj.transform.localScale = new Vector3(0.5f, 0.85f, 1);
                    selection();
                } else
                if ((hitname == "base") ||
                    (hitname == "pattern") ||
                    (hitname == "boosters") ||
                    (hitname == "patMenuToggle"))
                {
                    // The submenu tabs get a highlight only outside cusMenu.
                    if (menuState != "cusMenu")
                    {
                        // Find the selection object, bind it to the BBTab, and flicker it.
                        selectionObj.transform.localScale = new Vector3(3, 4, 1);
                        selection();
                        StartCoroutine(selectionFlicker());
                        
                        if (hitname == "patMenuToggle")
                        {
                            Vector3 tempSelectTog = selectionObj.transform.localPosition;
                            // The patMenuToggle highlight is shifted 0.3 to the right after
                            // selection() has placed it.
                            tempSelectTog.x = selectionObj.transform.localPosition.x + 0.3f;
                            selectionObj.transform.localPosition = tempSelectTog;
                        }
                    }
                } else
                if (hitname == "colorSwitcher")
                {
                    // Find the selection object, bind it to the BBTab, and flicker it.
                    selectionObj.transform.localScale = new Vector3(1.5f, 6, 1);
                    selection();
                    StartCoroutine(selectionFlicker());
                } else
                if (hitname == "customize")
                {
                    // Find the selection object, bind it to the BBTab, and flicker it.
                    selectionObj.transform.localScale = new Vector3(2, 2, 1);
                    selection();
                    StartCoroutine(selectionFlicker());
                }
                        
                
                // Going to customization is ok, because the ship is always displayed.
                if (hitname == "customize") // Open and close the base customization menu.
                {	
                    // "customize" opens the base menu on any tap, whatever the current menu state.
                    baseMenu();
                }
                // Option actions work only while selectionOn is true. Tapping "options" clears it,
                // so further option taps wait until something sets it again.
                if (selectionOn == true)
                {
                    if (hitname == "options")
                    {
                        StartCoroutine(selectionFlicker());
                        StartCoroutine(options());                        
                        selectionOn = false; // Hold off other interactions with the BBtab.
                    }
                    if (hitname == "clearData")
                    {
                        StartCoroutine(selectionFlicker());
                        StartCoroutine(clearDataConfirm());
                    }
                    if (hitname == "levelSelect")
                    {
                        StartCoroutine(selectionFlicker());
                        StartCoroutine(levelSelect());
                    }
                    if (hitname == "SFX")
                    {
                        StartCoroutine(selectionFlicker());
                        sfxToggle();
                    }
                    if (hitname == "music")
                    {
                        StartCoroutine(selectionFlicker());
                        musicToggle();
                    }
                    if (hitname == "slow")
                    {
                        StartCoroutine(selectionFlicker());
                        setSpeed(0);
                    }
                    if (hitname == "medium")
                    {
                        StartCoroutine(selectionFlicker());
                        setSpeed(1);
                    }
                    if (hitname == "fast")
                    {
                        StartCoroutine(selectionFlicker());
                        setSpeed(2);
                    }
                    if (hitname == "speed")
                    {
                        StartCoroutine(selectionFlicker());
                        // "speed" cycles gameSpeed 0, 1, 2 and back to 0 through setSpeed.
                        if (gameSpeed < 2)
                            setSpeed(gameSpeed + 1);
                        else
                            setSpeed(0);
                    }
                }

                // Touching base / pattern / boosters button toggles the base customizer
                if (hitname == "base" && menuState != "cusMenu")
                {
                    // The three tabs act as toggles: tapping the tab of the menu already open
                    // returns to cusMenu, and tapping another tab opens its menu. None of them
                    // react while in cusMenu itself.
                    if (sfx != 0)
                        audio.PlayOneShot(blip2);
                    if (menuState != "base")
                        baseMenu();
                    else
                        StartCoroutine(cusMenu());
                }
                if (hitname == "pattern" && menuState != "cusMenu")
                {
                    if (sfx != 0)
                        audio.PlayOneShot(blip2);
                    if (menuState != "pat")
                        patMenu();
                    else
                        StartCoroutine(cusMenu());
                }
                if (hitname == "boosters"  && menuState != "cusMenu")
                {
                    if (sfx != 0)
                        audio.PlayOneShot(blip2);
                    if (menuState != "booster")
                        boosterMenu();
                    else
                        StartCoroutine(cusMenu());
                }
                
                if (hitname == "V")
                {
                    if (menuState == "cusMenu")
                    {
                        // In cusMenu, V loads the level unless gamePhase is below 2 and ship 10 is
                        // selected, in which case only blip4 plays. The two conditions are exact
                        // complements, so exactly one of them runs.
                        if ((gamePhase >= 2) || ((gamePhase < 2) && (shipNum != 10)))
                        {
                            if (sfx != 0)
                                audio.PlayOneShot(blip1);

                            StartCoroutine(loadLevel());
                        }

                        if ((gamePhase < 2) && (shipNum == 10))
                        {
                            if (sfx != 0)
                                audio.PlayOneShot(blip4);
                        }
                    }
                    // In level select, V confirms a chosen level (selectedLevel not 99) while
                    // selectionOn is true. With selectionOn false it only plays blip4.
                    if ((menuState == "levelSelect") && (selectionOn == true) && (selectedLevel != 99))
                    {
                        StartCoroutine(selectionFlicker());
                        if (sfx != 0)
                            audio.PlayOneShot(blip1);
                        StartCoroutine(cusMenu());
                    } else
                        if ((menuState == "levelSelect") && (selectionOn == false))
                    {
                        if (sfx != 0)
                            audio.PlayOneShot(blip4);
                    }
                }
                        
                if (hitname == "X")
                {
                    // X goes back one step: from options or level select to the main menu, from
                    // cusMenu to level select, and from a submenu to cusMenu.
                    if ((menuState == "options") || (menuState == "levelSelect"))
                    {
                        if (sfx != 0)
                            audio.PlayOneShot(blip3);

                        deselection();
                        mainMenu();
                    }

                    if (menuState == "cusMenu")
                    {
                        // Leaving cusMenu with ship 10 before gamePhase 2 first starts a ship
                        // change to the right, then opens level select. Otherwise level select
                        // opens directly.
                        if ((gamePhase < 2) && (shipNum == 10))
                        {
                            if (sfx != 0)
                                audio.PlayOneShot(blip3);
                            changeShip("R");
                            StartCoroutine(levelSelect());
                        }
                        if (((gamePhase < 2) && (shipNum != 10)) || (gamePhase >= 2))
                        {	
                            if (sfx != 0)
                                audio.PlayOneShot(blip3);
                            StartCoroutine(levelSelect());
                        }
                    }

                    if ((menuState == "base") || (menuState == "pat") || (menuState == "booster"))
                    {
                        if (sfx != 0)
                            audio.PlayOneShot(blip3);
                        StartCoroutine(cusMenu());
                    }
                }

                // Handles the answers to the clear-data prompt ("options2"). Yes starts clearData
                // and the return to options in the same frame; No only returns.
                if (menuState == "options2")
                {
                    if (hitname == "Yes")
                    {
                        StartCoroutine(selectionFlicker());
                        StartCoroutine(clearData());
                        StartCoroutine(options());
                        if (sfx != 0)
                            audio.PlayOneShot(blip1);
                    }
                    
                    if (hitname == "No")
                    {
                        StartCoroutine(selectionFlicker());
                        StartCoroutine(options());
                        if (sfx != 0)
                            audio.PlayOneShot(blip4);
                    }
                }

                // Is the interface clicked? -------------
                if (hitname == "Ro")
                {
                    if (sfx != 0)
                        audio.PlayOneShot(blip2);
                    // Tapping "Ro" opens the zoom view, the same as a long press on the ship.
                    zoomMenu(); // Ro zooms the ship
                }
  

                // |<---- (SHIP SELECT LEFT (or up)) ---->|
                if (menuState != "levelSelect")
                {
                    // Outside level select the arrows change ships. Setting selectable to false
                    // blocks another change until the release handler turns it back on.
                    if (hitname == "select_L")
                    {
                        if (sfx != 0)
                            audio.PlayOneShot(blip2);
                        selectable = false; // prevent repeat switches
                        changeShip("L"); // Cycle button left.
                    }
                
                    // |<---- (SHIP SELECT RIGHT (or down)) ---->|
                    if (hitname == "select_R")
                    {
                        if (sfx != 0)
                            audio.PlayOneShot(blip2);
                        selectable = false; // prevent repeat switches
                        changeShip("R"); // Cycle button right.
                    }
                }

                // World Select, uses the old ship selector's animations.
                if ((menuState == "levelSelect") && (menuState == "levelSelect"))
                {
                    if (hitname == "select_L")
                    {
                        // In level select the same arrows change worlds, with the same block on
                        // repeats.
                        selectable = false; // prevent repeat switches
                        changeWorld("L"); // Cycle button left.
                    }
                    
                    if (hitname == "select_R")
                    {
                        selectable = false; // prevent repeat switches
                        changeWorld("R"); // Cycle button right.
                    }
                }

                //  PATTERN STUFF -------------------------------------------
                if (patternInput == true)
                {
                    // patternInput gates all pattern editing: these taps and the pattern slider
                    // drags further down.
                    if (hitname == "patMenuToggle")
                    {
                        if (sfx != 0)
                            audio.PlayOneShot(blip2);

                        // patMenuToggle switches between the colour page and the browser page of
                        // the pattern menu.
                        if (patSubState == "color")
                            patBrowserMenu();
                        else
                            patColorMenu();
                    }

                    if (hitname == "colorSwitcher")
                    {
                        if (sfx != 0)
                            audio.PlayOneShot(blip2);

                        // Switch the menu's color.
                        Color tempColor = baseColor;
                        // Swaps baseColor and patColor. Each colour is then shown at half
                        // brightness on its swatch, and the pattern colour becomes the tab colour
                        // at alpha 0.5.
                        baseColor = patColor;
                        patColor = tempColor;

                        patColorSwitcherPat.SetColor("_Emission", new Vector4(patColor.r / 2, patColor.g / 2, patColor.b / 2));
                        patColorSwitcherMain.SetColor("_Emission", new Vector4(baseColor.r / 2, baseColor.g / 2, baseColor.b / 2));

                        curMenuTabColor = new Vector4(patColor.r, patColor.g, patColor.b, 0.5f);

                        // Set sliders to one anoter to reset positions
                        float sliderPos;
                        Vector3 sliderPos3;
                        
                        // Moves the pattern knobs to match the swapped colour using x = 0.48 -
                        // 0.96c: c = 0 puts the knob at 0.48, c = 1 at -0.48 and c = 0.5 at 0.
                        // Only the pattern sliders are moved here; the base sliders keep their
                        // positions.
                        sliderPos = -(patColor.r * 0.96f) + 0.48f;
                        sliderPos3 = rPatSlider.transform.localPosition;
                        sliderPos3.x = sliderPos;
                        rPatSlider.transform.localPosition = sliderPos3;

                        sliderPos = -(patColor.g * 0.96f) + 0.48f;
                        sliderPos3 = gPatSlider.transform.localPosition;
                        sliderPos3.x = sliderPos;
                        gPatSlider.transform.localPosition = sliderPos3;
                        
                        sliderPos = -(patColor.b * 0.96f) + 0.48f;
                        sliderPos3 = bPatSlider.transform.localPosition;
                        sliderPos3.x = sliderPos;
                        bPatSlider.transform.localPosition = sliderPos3;

                        // ApplyColors runs only after both colours and all three knobs have been
                        // updated.
                        ApplyColors();
                    }
                }
            }
        }
        // Runs on every frame a slider is claimed, including the release frame, because the
        // handlers at the top clear curSlider only on the next frame. It uses the xTouch computed
        // above, or the previous value if this frame produced none.
        if (!string.IsNullOrEmpty(curSlider)) // when there's actually a string there.
        {
            // OFFSET SLIDER
            if (curSlider == "offsetBox1")
            {
                // Process offsetBox slider (It isn't a color so oddball)
                Vector3 offsetPos = offsetSlider.transform.localPosition;
                // The knob's x becomes offsetX and is rescaled to a texture offset of (offsetX +
                // 0.48) / 0.96. So -0.48 gives 0, 0 gives 0.5, and the 0.45 clamp gives about
                // 0.97. The same offset is applied to the ship's decal and to the pattern
                // thumbnail material.
                offsetPos.x = xTouch;
                offsetSlider.transform.localPosition = offsetPos;
                offsetX = offsetSlider.transform.localPosition.x;
                shipMat.SetTextureOffset("_DecalTex", new Vector2((1 / 0.96f) * (offsetX + 0.48f), 0));
                Vector2 thumbOffset = patThumbColor.mainTextureOffset;
                thumbOffset.x = (1 / 0.96f) * (offsetX + 0.48f);
                patThumbColor.mainTextureOffset = thumbOffset;
            }


            // Main/Base Color Sliders
            if (curSlider == "r_base")
            {
                // Each colour slider puts its knob at xTouch and reads the channel back from the
                // knob's position. The expression simplifies to 1 + (x - minSlider) / (maxSlider -
                // minSlider). The tab colour channel follows, and ApplyColors pushes the result
                // out. The green and blue sliders work the same way.
                float sliderB = (xTouch);
                Vector3 sliderA = (rBaseSlider.transform.localPosition);
                sliderA.x = sliderB;
                rBaseSlider.transform.localPosition = sliderA;
                baseColor.r = 1 - ((1 / (-1 * (maxSlider - (minSlider)))) * ((rBaseSlider.transform.localPosition.x) - minSlider));
                curMenuTabColor.r = baseColor.r;
                ApplyColors();
            }
            
            if (curSlider == "g_base")
            {
            
                float sliderB = (xTouch);
                Vector3 sliderA = (gBaseSlider.transform.localPosition);
                
                sliderA.x = sliderB;
                gBaseSlider.transform.localPosition = sliderA;
                baseColor.g = 1 - ((1 / (-1 * (maxSlider - (minSlider)))) * ((gBaseSlider.transform.localPosition.x) - minSlider));
                curMenuTabColor.g = baseColor.g;
                ApplyColors();
            }
            if (curSlider == "b_base")
            {
            
                float sliderB = (xTouch);
                Vector3 sliderA = (bBaseSlider.transform.localPosition);
                
                sliderA.x = sliderB;
                bBaseSlider.transform.localPosition = sliderA;
                baseColor.b = 1 - ((1 / (-1 * (maxSlider - (minSlider)))) * ((bBaseSlider.transform.localPosition.x) - minSlider));
                curMenuTabColor.b = baseColor.b;
                ApplyColors();
            }


            // Boosters
            if (curSlider == "RGB_boost")
            {
                // The booster slider uses the same position-to-value formula, but the value
                // selects a colour along a strip rather than setting a single channel.
                float sliderB = (xTouch);
                Vector3 sliderA = (rgbBoostSlider.transform.localPosition);
                
                sliderA.x = sliderB;
                rgbBoostSlider.transform.localPosition = sliderA;
                sliderValue = 1 - ((1 / (-1 * (maxSlider - (minSlider)))) * ((rgbBoostSlider.transform.localPosition.x) - minSlider));
    
                // Each channel follows a trapezoid over the 0 to 1 value. Blue is 1 from 0.166 to
                // 0.5, rises as value * 6 below that, and falls over 0.5 to 0.666. Green is 1 from
                // 0.5 to 0.833, rises over 0.333 to 0.5, and falls over 0.833 to 1. Red is 1 at
                // both ends (0 to 0.166 and 0.833 to 1) and ramps in between. For example, 0.25
                // gives blue 1, green 0 and red (0.167 - 0.084) * 6, about 0.5.
                if ((sliderValue >= 0.166f) && (sliderValue <= 0.5f))
                    boosterB = 1;
                else
                    if (sliderValue < 0.166f)
                        boosterB = (sliderValue * 6);
                    else
                        if ((sliderValue > 0.5f) && (sliderValue <= 0.666f))
                            boosterB = ((0.167f - (sliderValue - 0.5f)) * 6);
                else
                    boosterB = 0;
                
                if ((sliderValue >= 0.5f) && (sliderValue <= 0.833f))
                    boosterG = 1;
                else
                    if ((sliderValue > 0.333f) && (sliderValue < 0.5f))
                        boosterG = ((sliderValue - 0.333f) * 6);
                else
                    if ((sliderValue > 0.833f) && (sliderValue <= 1))
                        boosterG = ((0.167f - (sliderValue - 0.833f)) * 6);
                else
                    boosterG = 0; 
                
                if ((sliderValue >= 0) && (sliderValue <= 0.166f))
                    boosterR = 1;
                else
                    if ((sliderValue >= 0.833f) && (sliderValue <= 1))
                        boosterR = 1;
                else
                    if ((sliderValue > 0.666f) && (sliderValue <= 0.833f))
                        boosterR = ((sliderValue - 0.666f) * 6);
                else
                    if ((sliderValue > 0.166f) && (sliderValue < 0.333f))
                        boosterR = ((0.167f - (sliderValue - 0.166f)) * 6);
                else
                    boosterR = 0; 
                
                // colorBoosters runs after all three channels are set, and the tab colour is then
                // taken from boosterColor at alpha 0.5.
                colorBoosters();
                curMenuTabColor = new Vector4(boosterColor.r, boosterColor.g, boosterColor.b, 0.5f);
            }
        
            
            // Pattern Sliders
            if (patternInput == true)
            {
                // Dragging a pattern channel also refreshes the pattern swatch on every move.
                // Dividing the Color by 2 halves its alpha as well as its RGB.
                if (curSlider == "r_pat")
                {
                    float sliderB = (xTouch);
                    Vector3 sliderA = (rPatSlider.transform.localPosition);
                    
                    sliderA.x = sliderB;
                    rPatSlider.transform.localPosition = sliderA;
                    patColor.r = 1 - ((1 / (-1 * (maxSlider - (minSlider)))) * ((rPatSlider.transform.localPosition.x) - minSlider));
                    curMenuTabColor.r = patColor.r;

                    // Update swatch in tab
                    patColorSwitcherPat.SetColor("_Emission", patColor / 2);

                    ApplyColors();
                }
                if (curSlider == "g_pat")
                {
                    float sliderB = (xTouch);
                    Vector3 sliderA = (gPatSlider.transform.localPosition);
                    
                    sliderA.x = sliderB;
                    gPatSlider.transform.localPosition = sliderA;
                    patColor.g = 1 - ((1 / (-1 * (maxSlider - (minSlider)))) * ((gPatSlider.transform.localPosition.x) - minSlider));
                    curMenuTabColor.g = patColor.g;

                    // Update swatch in tab
                    patColorSwitcherPat.SetColor("_Emission", patColor / 2);

                    ApplyColors();
                }
                if (curSlider == "b_pat")
                {
                    float sliderB = (xTouch);
                    Vector3 sliderA = (bPatSlider.transform.localPosition);
                    
                    sliderA.x = sliderB;
                    bPatSlider.transform.localPosition = sliderA;
                    patColor.b = 1 - ((1 / (-1 * (maxSlider - (minSlider)))) * ((bPatSlider.transform.localPosition.x) - minSlider));
                    curMenuTabColor.b = patColor.b;

                    // Update swatch in tab
                    patColorSwitcherPat.SetColor("_Emission", patColor / 2);

                    ApplyColors();
                }
            }
        }
    }
      
    // Level Select cloud icon
    if (LSgo)
    {
        Vector3 bgPos;
        // Level-select background slide: bgObj[0] eases toward bgTar and bgObj[1] toward 0, both
        // at twice moveSpeed. Once bgObj[1] is within 0.1 of the centre, the front one is snapped
        // to 0 and the other parked at -bgTar. bgMat[0] then takes the new world's texture, and
        // LSgo ends.
        if (Mathf.Abs(bgObj[1].transform.localPosition.x) > 0.1f)
        {
            bgPos = bgObj[0].transform.localPosition;
            bgPos.x = Mathf.Lerp(bgObj[0].transform.localPosition.x, bgTar, Time.deltaTime * moveSpeed * 2);
            bgObj[0].transform.localPosition = bgPos;
            bgPos = bgObj[1].transform.localPosition;
            bgPos.x = Mathf.Lerp(bgObj[1].transform.localPosition.x, 0, Time.deltaTime * moveSpeed * 2);
            bgObj[1].transform.localPosition = bgPos;
        } else
        {
            bgPos = bgObj[0].transform.localPosition;
            bgPos.x = 0;
            bgObj[0].transform.localPosition = bgPos;
            bgPos = bgObj[1].transform.localPosition;
            bgPos.x = -bgTar;
            bgObj[1].transform.localPosition = bgPos;
            
            bgMat[0].mainTexture = bg[worldNum];
            LSgo = false;
        }
    }
    
    // SHIP STUFF            
    if (shipGo)
    {
        Vector3 shipPos;
        // A ship change runs in two phases. In the first, t runs from 0 to 1 over duration seconds
        // and the current ship moves linearly from x 0 to shipTarX. With duration 0.5 at 60 fps,
        // that takes about 30 frames.
        if (t < 1)
        {
            shipPos = shipObj[shipNum].transform.position;
            shipPos.x = Mathf.Lerp(0, shipTarX, t);
            shipObj[shipNum].transform.position = shipPos;
            t += Time.deltaTime / duration;
        }
        else
        {            
            if (Mathf.Abs(shipObj[nextShip].transform.position.x) > 0.05f)
            {
                // Second-phase setup runs once, because curAO equals nextShip afterwards. The AO
                // texture is switched, the next ship is placed at nextShipStartX, the old ship is
                // pushed to z -100, and the artifact info and booster colours are refreshed. If
                // curAO already equals nextShip, this setup is skipped.
                if (curAO != nextShip)
                {
                    shipMat.SetTexture("_MultTex", shipAO[nextShip]);
                    curAO = nextShip;
                    shipPos = shipObj[nextShip].transform.position;
                    shipPos.x = nextShipStartX;
                    shipObj[nextShip].transform.position = shipPos;
                    shipPos = shipObj[shipNum].transform.position;
                    shipPos.z = -100;
                    shipObj[shipNum].transform.position = shipPos;
                    cusArtInfo(); // repop cusArtInfo with the new artifact's information.
                    colorBoosters();
                }
            
                // The next ship eases toward x 0 at twice moveSpeed. Within 0.05 it is snapped to
                // 0, t is reset for the next change, and only then does shipNum become nextShip.
                // Code that reads shipNum during a change therefore still sees the old ship.
                shipPos = shipObj[nextShip].transform.position;
                shipPos.x = Mathf.Lerp(shipObj[nextShip].transform.position.x, 0, Time.deltaTime * moveSpeed * 2);
                shipObj[nextShip].transform.position = shipPos;
            }
            else
            {
                t = 0;
                shipPos = shipObj[nextShip].transform.position;
                shipPos.x = 0;
                shipObj[nextShip].transform.position = shipPos;
                shipGo = false;
                
                shipNum = nextShip;
            }
        }
    }

    // MENU STUFF                        
    {
        // While go is set, each menu object eases toward its target by Time.deltaTime * moveSpeed
        // of the remaining gap per frame. Timers measured from moveTime snap objects into place,
        // and the transition ends at 1 second.
        if (go)
        {
            Vector3 tempPos;

            if (oldState == "introOver")
            {
                Color titleColor = titleScreenMat.color;
                // When coming out of the intro, the title material's alpha also fades toward 0 at
                // rate 8.
                titleColor.a = Mathf.Lerp(titleScreenMat.color.a, 0, Time.deltaTime*8);
                titleScreenMat.color = titleColor;
            }

            // Taps are blocked on every frame of the move. The submenus are not moved at all when
            // leaving level select, the main menu or options. When arriving in cusMenu, their rate
            // is scaled by (Time.time - moveTime) * 6, so they start slowly: 0.6 times at 0.1 s
            // and 2.4 times at 0.4 s.
            selectable = false; //  Prevent selections

            // Main Menu
            mainMenuObj.transform.localPosition = Vector3.Lerp(mainMenuObj.transform.localPosition, 
                                                               mainMenuObjTar, Time.deltaTime * moveSpeed);

            // Level Select
            levelSelectObj.transform.localPosition = Vector3.Lerp(levelSelectObj.transform.localPosition,
                                                               levelSelectTar, Time.deltaTime * moveSpeed * 1.2f);

            // Edited for ZOOM menu
            if ((oldState != "levelSelect") && (oldState != "mainMenu") && (oldState != "options"))
            {
                // If going to the customize menu from the zoom menu, be smooth about it, like before.
                if (menuState == "cusMenu")
                {
                    // Base Submenu
                    @base.transform.localPosition = Vector3.Lerp(@base.transform.localPosition, tarBase, 
                                                                Time.deltaTime * moveSpeed * ((Time.time - moveTime) * 6));

                    // Boosters
                    boosters.transform.localPosition = Vector3.Lerp(boosters.transform.localPosition, tarBoosters, 
                                                                Time.deltaTime * moveSpeed * ((Time.time - moveTime) * 6));

                    // Pattern Submenu
                    pattern.transform.localPosition = Vector3.Lerp(pattern.transform.localPosition, tarPattern,
                                                                Time.deltaTime * moveSpeed * ((Time.time - moveTime) * 6));
                
                    // Base Submenu
                    @base.transform.localScale = Vector3.Lerp(@base.transform.localScale, tarBaseScale, 
                                                                Time.deltaTime * moveSpeed * ((Time.time - moveTime) * 6));

                    // Boosters
                    boosters.transform.localScale = Vector3.Lerp(boosters.transform.localScale, tarBoostersScale, 
                                                                Time.deltaTime * moveSpeed * ((Time.time - moveTime) * 6));

                    // Pattern Submenu
                    pattern.transform.localScale = Vector3.Lerp(pattern.transform.localScale, tarPatternScale,
                                                                Time.deltaTime * moveSpeed * ((Time.time - moveTime) * 6));                    
                } else
                {
                    // Base Submenu
                    @base.transform.localPosition = Vector3.Lerp(@base.transform.localPosition, tarBase, 
                                                                Time.deltaTime * moveSpeed);

                    // Boosters
                    boosters.transform.localPosition = Vector3.Lerp(boosters.transform.localPosition, tarBoosters, 
                                                                Time.deltaTime * moveSpeed);

                    // Pattern Submenu
                    pattern.transform.localPosition = Vector3.Lerp(pattern.transform.localPosition, tarPattern,
                                                                Time.deltaTime * moveSpeed);

                    // Base Submenu
                    @base.transform.localScale = Vector3.Lerp(@base.transform.localScale, tarBaseScale, 
                                                                Time.deltaTime * moveSpeed);

                    // Boosters
                    boosters.transform.localScale = Vector3.Lerp(boosters.transform.localScale, tarBoostersScale, 
                                                                Time.deltaTime * moveSpeed);

                    // Pattern Submenu
                    pattern.transform.localScale = Vector3.Lerp(pattern.transform.localScale, tarPatternScale,
                                                                Time.deltaTime * moveSpeed);                    
                }
            }

            // customizeButton is eased on every transition, and again in the options block below,
            // so during options moves it advances two lerp steps per frame.
            customizeButton.transform.localPosition = Vector3.Lerp(customizeButton.transform.localPosition, 
                                                                   customizeButtonTar, Time.deltaTime * moveSpeed);

            // 3dLC Ships and Artifacts
            if ((shipNum == 10) && (oldState != "levelSelect") && (gamePhase < 2))
            {
                // The artifact info panel slides only for ship 10 before gamePhase 2, only in
                // cusMenu or a submenu, and not when coming from level select.
                if ((menuState == "cusMenu") || (menuState == "base") || (menuState == "pat") || (menuState == "booster"))
                {
                    cusArtifactInfo.transform.localPosition = Vector3.Lerp(cusArtifactInfo.transform.localPosition,
                                                                           cusArtifactInfoTar, Time.deltaTime * moveSpeed);
                }
            }

            // Options moving
            if (((oldState == "mainMenu") && (menuState == "options")) ||
                ((oldState == "options") || (oldState == "options2")))
            {
                // The options buttons move along x only, keeping y and z. They move when entering
                // options from the main menu and when leaving options or options2.
                customizeButton.transform.localPosition = Vector3.Lerp(customizeButton.transform.localPosition, 
                                                                       customizeButtonTar, Time.deltaTime * moveSpeed);

                // Go
                tempPos = speedButton.transform.localPosition;
                tempPos.x = Mathf.Lerp(speedButton.transform.localPosition.x,
                                                               speedButtonTar.x, Time.deltaTime * moveSpeed);
                speedButton.transform.localPosition = tempPos;

                tempPos = sfxButton.transform.localPosition;
                tempPos.x = Mathf.Lerp(sfxButton.transform.localPosition.x,
                                                                   sfxButtonTar.x, Time.deltaTime * moveSpeed);
                sfxButton.transform.localPosition = tempPos;

                tempPos = musicButton.transform.localPosition;
                tempPos.x = Mathf.Lerp(musicButton.transform.localPosition.x,
                                                                     musicButtonTar.x, Time.deltaTime * moveSpeed);
                musicButton.transform.localPosition = tempPos;

                tempPos = clearDataButton.transform.localPosition;
                tempPos.x = Mathf.Lerp(clearDataButton.transform.localPosition.x,
                                                                       clearDataButtonTar.x, Time.deltaTime * moveSpeed);
                clearDataButton.transform.localPosition = tempPos;

                areYouSure.transform.localPosition = Vector3.Lerp(areYouSure.transform.localPosition,
                                                                       areYouSureTar, Time.deltaTime * moveSpeed);
                secretButton.transform.localPosition = Vector3.Lerp(secretButton.transform.localPosition,
                                                                       secretButtonTar, Time.deltaTime * moveSpeed);
            }

            playButton.transform.localPosition = Vector3.Lerp(playButton.transform.localPosition,
                                                                   playButtonTar, Time.deltaTime * moveSpeed);
                
            optionsButton.transform.localPosition = Vector3.Lerp(optionsButton.transform.localPosition, 
                                                                   optionsButtonTar, Time.deltaTime * moveSpeed);

            // Edit for zoom. Slide the button down while the ship's rotating so it doesn't block the screen
            if (menuState == "cusMenu")
                roButton.transform.localPosition = Vector3.Lerp(roButton.transform.localPosition,
                                                                 roButtonTar, Time.deltaTime * moveSpeed);
            else
            {
                // Outside cusMenu only the Ro button's y is eased. Its x is left to the zoom drag,
                // which sets it from xTouch.
                tempPos = roButton.transform.localPosition;
                tempPos.y = Mathf.Lerp(roButton.transform.localPosition.y,
                                                                 roButtonTar.y, Time.deltaTime * moveSpeed);
                roButton.transform.localPosition = tempPos;
            }
            
            optionsX.transform.localPosition = Vector3.Lerp(optionsX.transform.localPosition,
                                                                   optionsXTar, Time.deltaTime * moveSpeed);
            optionsV.transform.localPosition = Vector3.Lerp(optionsV.transform.localPosition,
                                                                   optionsVTar, Time.deltaTime * moveSpeed);


            // Move the tab but never the screen       
            curMenuTabColor.a = Mathf.Lerp(curMenuTabColor.a, 0.5f, Time.deltaTime*moveSpeed);
            if ((oldState == "cusMenu"))
            {
                // When leaving cusMenu, the tab is pinned to the base submenu's current x and y
                // each frame rather than eased, so it travels with that submenu.
                tempPos = menuTab.transform.localPosition;
                tempPos.x = @base.transform.localPosition.x;
                menuTab.transform.localPosition = tempPos;
                tempPos = menuTab.transform.localPosition;
                tempPos.y = @base.transform.localPosition.y;
                menuTab.transform.localPosition = tempPos;
            }
            
            // Move all the other stuff around
            tempPos = patternSelector.transform.localPosition;
            tempPos.x = Mathf.Lerp(patternSelector.transform.localPosition.x,
                                                                    tarPatternSelector, Time.deltaTime * moveSpeed);
            patternSelector.transform.localPosition = tempPos;
            
            tempPos = patColorSwitcher.transform.localPosition;
            tempPos.x = Mathf.Lerp(patColorSwitcher.transform.localPosition.x,
                                                                     tarPatColorSwitcher, Time.deltaTime * moveSpeed);
            patColorSwitcher.transform.localPosition = tempPos;

            // Select direction things
            selectL.transform.localPosition = Vector3.Lerp(selectL.transform.localPosition,
                                                            tarSelectL, Time.deltaTime * moveSpeed);
            selectR.transform.localPosition = Vector3.Lerp(selectR.transform.localPosition,
                                                            tarSelectR, Time.deltaTime * moveSpeed);

            // B&B sliders
            tempPos = rBase.transform.localPosition;
            tempPos.x = Mathf.Lerp(rBase.transform.localPosition.x,
                                                          tarRBase, Time.deltaTime * moveSpeed);
            rBase.transform.localPosition = tempPos;
            tempPos = gBase.transform.localPosition;
            tempPos.x = Mathf.Lerp(gBase.transform.localPosition.x,
                                                          tarGBase, Time.deltaTime * moveSpeed);
            gBase.transform.localPosition = tempPos;
            tempPos = bBase.transform.localPosition;
            tempPos.x = Mathf.Lerp(bBase.transform.localPosition.x,
                                                              tarBBase, Time.deltaTime * moveSpeed);
            bBase.transform.localPosition = tempPos;

            // Pattern sliders
            tempPos = rPat.transform.localPosition;
            tempPos.x = Mathf.Lerp(rPat.transform.localPosition.x,
                                                            tarRPat, Time.deltaTime * moveSpeed);
            rPat.transform.localPosition = tempPos;
            tempPos = gPat.transform.localPosition;
            tempPos.x = Mathf.Lerp(gPat.transform.localPosition.x,
                                                            tarGPat, Time.deltaTime * moveSpeed);
            gPat.transform.localPosition = tempPos;
            tempPos = bPat.transform.localPosition;
            tempPos.x = Mathf.Lerp(bPat.transform.localPosition.x,
                                                            tarBPat, Time.deltaTime * moveSpeed);
            bPat.transform.localPosition = tempPos;

            // Booster sliders
            tempPos = rgbBoost.transform.localPosition;
            tempPos.x = Mathf.Lerp(rgbBoost.transform.localPosition.x,
                                                            tarRGBboost, Time.deltaTime * moveSpeed);
            rgbBoost.transform.localPosition = tempPos;
            
            Camera.main.transform.localPosition = Vector3.Lerp(Camera.main.transform.localPosition,
                                                                tarCam, Time.deltaTime * moveSpeed);
            // The camera eases its position with Lerp and its rotation with Slerp, both at the
            // same rate.
            Camera.main.transform.rotation = Quaternion.Slerp(Camera.main.transform.rotation,
                                                              tarCamRo, Time.deltaTime * moveSpeed);
            

            // Overides to prevent the level select sub menu from getting stuck in a strange place because it moves slowly.
            if ((Time.time - moveTime > 0.05f) && (menuState == "mainMenu"))
            {
                // When heading to the main menu, level select is forced to (160,0,40) after 0.05 s
                // and its target is set to match, so a slow slide can't leave it partway.
                levelSelectObj.transform.localPosition = new Vector3(160,0,40);
                levelSelectTar = new Vector3(160,0,40);

            }
            
            // Allow selection
            if ((Time.time - moveTime > 0.4f))
                selectable = true;

            // Overides for cusMenu shit.. needed it for the Ro button act
            // The first regular override.. the second unsticks the screen after going from the customize menu to the zoom menu without the menu finishing moving into position
            if ((Time.time - moveTime > 0.4f) && (menuState == "cusMenu") ||
                (menuState == "cusMenu" && oldState == "zoom") ||
                (menuState == "zoom" && oldState == "cusMenu"))
            {
                // && binds tighter than ||, so this runs from 0.4 s into any move to cusMenu, and
                // from the very first frame of a move between zoom and cusMenu. In both cases the
                // submenus and their targets are pinned to fixed positions.
                @base.transform.localPosition = new Vector3(-2.7f, 4, 15);
                boosters.transform.localPosition = new Vector3(2.7f, 4, 15);
                pattern.transform.localPosition = new Vector3(0, 4, 15);

                tarBase = new Vector3(-2.7f, 4, 15);
                tarBoosters = new Vector3(2.7f, 4, 15);
                tarPattern = new Vector3(0, 4, 15);
            }

            // To keep the intro lives intro from messing up
            if (Time.time - moveTime > 1.0f)
            {
                // At 1 s everything is snapped to its target, go ends and taps are re-enabled. The
                // steps in this block therefore run once per transition.
                levelSelectObj.transform.localPosition = levelSelectTar;

                // If returning from the intro, get rid of the intro lives.
                if ((introLives == true) && (menuState == "mainMenu"))
                {
                    // The intro object is destroyed once the return to the main menu has finished.
                    Destroy(introObj);
                    introLives = false;
                }
                
                // If it's level select, ready level select things (namely, make it selectable).
                if (menuState == "levelSelect")
                {
                    // On arriving in level select, levelSelectOn is set, and the level-number
                    // routine starts when coming from the main menu or the customize menu.
                    levelSelectOn = true;
                    
                    if ((oldState == "mainMenu") || (oldState == "cusMenu"))
                        StartCoroutine(levelSelectNumbers());

                    // The last played level's box is preselected if it belongs to the world on
                    // show, otherwise box 0. For example, oldLevel 23 with worldNum 2 selects box
                    // 3; with worldNum 4 it selects box 0.
                    if (worldNum == Mathf.Floor(oldLevel / 10))
                    {
                        selectedLevel = oldLevel - (worldNum * 10);
                        falseSelection(levelBox[selectedLevel]);
                    } else
                    {
                        selectedLevel = 0;
                        falseSelection(levelBox[selectedLevel]);
                    }
                }
                
                // Submenus of all types.
                @base.transform.localPosition = tarBase;
                boosters.transform.localPosition = tarBoosters;
                pattern.transform.localPosition = tarPattern;

                // Need to lerp pat color switcher and slider move because they go funny from out of the properties toggle
                mainMenuObj.transform.localPosition = mainMenuObjTar;
                tempPos = patternSelector.transform.localPosition;
                tempPos.x = tarPatternSelector;
                patternSelector.transform.localPosition = tempPos;
                tempPos = patColorSwitcher.transform.localPosition;
                tempPos.x = tarPatColorSwitcher;
                patColorSwitcher.transform.localPosition = tempPos;

                selectL.transform.localPosition = tarSelectL;
                selectR.transform.localPosition = tarSelectR;

                tempPos = rBase.transform.localPosition;
                tempPos.x = tarRBase;
                rBase.transform.localPosition = tempPos;
                tempPos = gBase.transform.localPosition;
                tempPos.x = tarGBase;
                gBase.transform.localPosition = tempPos;
                tempPos = bBase.transform.localPosition;
                tempPos.x = tarBBase;
                bBase.transform.localPosition = tempPos;
                tempPos = rPat.transform.localPosition;
                tempPos.x = tarRPat;
                rPat.transform.localPosition = tempPos;
                tempPos = gPat.transform.localPosition;
                tempPos.x = tarGPat;
                gPat.transform.localPosition = tempPos;
                tempPos = bPat.transform.localPosition;
                tempPos.x = tarBPat;
                bPat.transform.localPosition = tempPos;
                tempPos = rgbBoost.transform.localPosition;
                tempPos.x = tarRGBboost;
                rgbBoost.transform.localPosition = tempPos;

                Camera.main.transform.localPosition = tarCam;
                Camera.main.transform.rotation = tarCamRo;
                                
                // Clearing go stops all the easing above until the next menu change sets it again.
                go = false;
                selectable = true;
            }
        }
    }
    
    // Pattern sub menu
    if (patSubGo == true)
    {
        Vector3 patSubPos;

        // Pattern sub-page slide: the colour switcher, pattern list and pattern sliders ease
        // toward their targets.
        patSubPos = patColorSwitcher.transform.localPosition;
        patSubPos.x = Mathf.Lerp(patColorSwitcher.transform.localPosition.x,
                                                                 tarPatColorSwitcher, Time.deltaTime * moveSpeed);
        patColorSwitcher.transform.localPosition = patSubPos;
        patternList.transform.localPosition = Vector3.Lerp(patternList.transform.localPosition,
                                                            tarPatternList, Time.deltaTime * moveSpeed);

        patSubPos = rPat.transform.localPosition;
        patSubPos.x = Mathf.Lerp(rPat.transform.localPosition.x,
                                                        tarRPat, Time.deltaTime * moveSpeed);
        rPat.transform.localPosition = patSubPos;
        patSubPos = gPat.transform.localPosition;
        patSubPos.x = Mathf.Lerp(gPat.transform.localPosition.x,
                                                        tarGPat, Time.deltaTime * moveSpeed);
        gPat.transform.localPosition = patSubPos;
        patSubPos = bPat.transform.localPosition;
        patSubPos.x = Mathf.Lerp(bPat.transform.localPosition.x,
                                                        tarBPat, Time.deltaTime * moveSpeed);
        bPat.transform.localPosition = patSubPos;

        // After 1 s from moveTime2 they are snapped into place and patSubGo is cleared, which lets
        // list scrolling at the top of Update resume.
        if ((Time.time - moveTime2 > 1.0f))
        {
            patSubGo = false;

            // Position correction
            patSubPos = patColorSwitcher.transform.localPosition;
            patSubPos.x = tarPatColorSwitcher;
            patColorSwitcher.transform.localPosition = patSubPos;
            patternList.transform.localPosition = tarPatternList;
            
            patSubPos = rPat.transform.localPosition;
            patSubPos.x = tarRPat;
            rPat.transform.localPosition = patSubPos;
            patSubPos = gPat.transform.localPosition;
            patSubPos.x = tarGPat;
            gPat.transform.localPosition = patSubPos;
            patSubPos = bPat.transform.localPosition;
            patSubPos.x = tarBPat;
            bPat.transform.localPosition = patSubPos;
        }
    }

    // Ship StuffIII
    if ((menuState != "booster") && (menuState != "zoom") && (menuState != "intro") && (menuState != "loading"))
        shipObj[shipNum].transform.Rotate(Vector3.up * Time.deltaTime * 30);
    else if(menuState == "loading")
        shipObj[shipNum].transform.rotation = Quaternion.Slerp(shipObj[shipNum].transform.rotation,
                                                               Quaternion.Euler(0,173,0), Time.deltaTime * 15);

    else if(menuState == "booster")
        shipObj[shipNum].transform.rotation = Quaternion.Slerp(shipObj[shipNum].transform.rotation,
                                                               Quaternion.Euler(0,337,0), Time.deltaTime);

    // Ship rotx so it can be seen in fullview in customize menu
    if (menuState == "zoom")
    {
        // Update slider position
        if ((touchPhase == "Moved") || (touchPhase == "Hold"))
        {
            Vector3 roPos = roButton.transform.localPosition;
            // xTouch comes from the rotation mapping in the input code. With c equal to aspectMult
            // clamped to 1..2, xTouch = 2c * x / Screen.width - c. The left edge gives -c, the
            // middle 0 and the right edge +c, so at aspect 1.5 the button spans -1.5 to 1.5.
            roPos.x = xTouch; // simulate slider movement
            roButton.transform.localPosition = roPos;

            // Rotation is relative: the ship's current yaw minus this frame's horizontal drag
            // times 1.5/yAdj or 1.2/xAdj degrees. A 20-pixel drag with xAdj 2 turns it 12 degrees.
            // deltaPos here is this frame's value, set by the input code above.
            if (aspectMult < 1)
                shipRo = shipObj[shipNum].transform.localEulerAngles.y - (deltaPos.x * (1.5f / yAdj));
            else
                shipRo = shipObj[shipNum].transform.localEulerAngles.y - (deltaPos.x * (1.2f / xAdj));
            
            // Euler(0, shipRo, 0) discards any x or z rotation the ship had.
            shipObj[shipNum].transform.rotation = Quaternion.Euler(0, shipRo, 0);
        }
    }

    // Update the color of the tab
    menuTabColor.SetColor("_TintColor", new Vector4(curMenuTabColor.r / 2, curMenuTabColor.g / 2, curMenuTabColor.b / 2, curMenuTabColor.a));
	}
}
