/*
 * Runs the level-selection screen's card carousel and its tap handling. Swipe turns a drag of 10
 * pixels or more into at most one move flag per press, and a left move calls LevelSelMove at once.
 * LevelSelMove rotates the 17 cards through 17 slot positions, scales and alphas according to
 * currentIndex. MovementControl reads a tap: the home button loads the Menu scene, and a tap on
 * the level area loads the Loading scene for the card at the front slot, if it is unlocked.
 * buttoncalculations chains four helpers that share the xval, xdashval, ydashval and zval fields,
 * so they must run in its order.
 */
using System;
using UnityEngine;

public partial class TruckSelectionGUI : MonoBehaviour
{

    /// <summary>
    /// The home check and the level check are separate ifs with no early return, so both are tested
    /// for the same position, and every card is checked in turn.
    /// </summary>
    void MovementControl(Vector2 position)
    {
        if (Homebtn.GetScreenRect().Contains(position))//Home Button
        {
            if (!UnlockAllLevelsPopUp.isShowingUnlockPopup && !WebViewTest.ismoreGamesShowing)
            {
                Application.LoadLevel("Menu");
            }
        }

        // The unlock popup blocks level taps here, but the more-games flag is only tested for the
        // home button.
        if (LevelSelectionObj.GetScreenRect().Contains(position) && !UnlockAllLevelsPopUp.isShowingUnlockPopup)
        {
            // A card counts as centred only when its x equals Pos1_Level.x exactly, so a card still
            // tweening matches nothing and the tap selects no level.
            if (Level_1.transform.position.x == Pos1_Level.x)
            {
                print("Level 1 Selected");
                // Level 1 has no unlock check and always opens.
                Levelcom.Levelinc = 1;
                Application.LoadLevel("Loading");
            }
            if (Level_2.transform.position.x == Pos1_Level.x)
            {
                // Card k opens only when the stored LevelsUnlocked count is at least k.
                // PlayerPrefs.GetInt returns 0 for a missing key, so with nothing stored only
                // Level 1 opens. Example: a stored 5 lets levels 1 to 5 load, and taps on 6 to 17
                // do nothing.
                if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 2)
                {
                    print("Level 2 Selected");
                    Levelcom.Levelinc = 2;
                    Application.LoadLevel("Loading");
                }
            }
            //-----------------

            if (Level_3.transform.position.x == Pos1_Level.x)
            {
                if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 3)
                {
                    Levelcom.Levelinc = 3;
                    Application.LoadLevel("Loading");
                }
            }

            if (Level_4.transform.position.x == Pos1_Level.x)
            {
                if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 4)
                {
                    Levelcom.Levelinc = 4;
                    Application.LoadLevel("Loading");
                }
            }
            if (Level_5.transform.position.x == Pos1_Level.x)
            {
                if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >=5)
                {
                    Levelcom.Levelinc = 5;
                    Application.LoadLevel("Loading");
                }
            }
            if (Level_6.transform.position.x == Pos1_Level.x)
            {
                if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 6)
                {
                    Levelcom.Levelinc = 6;
                    Application.LoadLevel("Loading");
                }
            }
            if (Level_7.transform.position.x == Pos1_Level.x)
            {
                if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 7)
                {
                    Levelcom.Levelinc = 7;
                    Application.LoadLevel("Loading");
                }
            }
            //-----------------
            if (Level_8.transform.position.x == Pos1_Level.x)
            {
                if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 8)
                {
                    Levelcom.Levelinc = 8;
                    Application.LoadLevel("Loading");
                }
            }
            if (Level_9.transform.position.x == Pos1_Level.x)
            {
                if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 9)
                {
                    Levelcom.Levelinc = 9;
                    Application.LoadLevel("Loading");
                }
            }
            //-----------
            if (Level_10.transform.position.x == Pos1_Level.x)
            {
                if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 10)
                {
                    Levelcom.Levelinc = 10;
                    Application.LoadLevel("Loading");
                }
            }

            if (Level_11.transform.position.x == Pos1_Level.x)
            {
                if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 11)
                {
                    Levelcom.Levelinc = 11;
                    Application.LoadLevel("Loading");
                }
            }


            if (Level_12.transform.position.x == Pos1_Level.x)
            {
                if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 12)
                {
                    Levelcom.Levelinc = 12;
                    Application.LoadLevel("Loading");
                }
            }
            if (Level_13.transform.position.x == Pos1_Level.x)
            {
                if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 13)
                {
                    Levelcom.Levelinc = 13;
                    Application.LoadLevel("Loading");
                }
            }

            //----------
            if (Level_14.transform.position.x == Pos1_Level.x)
            {

                if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 14)
                {
                    Levelcom.Levelinc = 14;
                    Application.LoadLevel("Loading");
                }
            }
            if (Level_15.transform.position.x == Pos1_Level.x)
            {

                if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 15)
                {
                    Levelcom.Levelinc = 15;
                    Application.LoadLevel("Loading");
                }
            }
            //---------

            if (Level_16.transform.position.x == Pos1_Level.x)
            {
                if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 16)
                {
                    Levelcom.Levelinc = 16;
                    Application.LoadLevel("Loading");
                }
            }
			if (Level_17.transform.position.x == Pos1_Level.x)
			{
				if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 17)
				{
					Levelcom.Levelinc = 17;
					Application.LoadLevel("Loading");
				}
			}
        }
    }





	/// <summary>
	/// xval is the button's width-to-height ratio. A zero height gives float infinity or NaN rather
	/// than an exception.
	/// </summary>
	void xfun(float buttonwidth, float buttonheight)
	{
		xval = buttonwidth / buttonheight;
	}

	/// <summary>
	/// Scales the button width by minscreen / pageres. Example: width 200, pageres 1024 and
	/// minscreen 768 give 150.
	/// </summary>
	void xdashfun(float buttonwidth, float pageres, float minscreen)
	{
		xdashval = buttonwidth * minscreen / pageres;
	}

	/// <summary>
	/// The parameter hides the field of the same name; buttoncalculations passes the field that
	/// xdashfun just set. In the example, 768 / 150 = 5.12, which is pageres / buttonwidth whenever
	/// minscreen is nonzero.
	/// </summary>
	void ydashfun(float minscreen, float xdashval)
	{
		ydashval = minscreen / xdashval;
	}

	/// <summary>
	/// Reads xval and ydashval, so it must run after xfun and ydashfun. Example: 2 × 5.12 = 10.24,
	/// which equals pageres / buttonheight (1024 / 100).
	/// </summary>
	void zfun()
	{
		zval = xval * ydashval; 
	}

	/// <summary>
	/// Each helper stores a field that the next one reads. With width 200, height 100, pageres 1024
	/// and minscreen 768, the fields end as xval 2, xdashval 150, ydashval 5.12 and zval 10.24.
	/// </summary>
	void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen)
	{
		xfun(buttonwidth, buttonheight);
		xdashfun(buttonwidth, pageres, minscreen);
		ydashfun(minscreen, xdashval);
		zfun();
	}

    //-------------------------------
    public void Swipe()
    {
        // Runs on every frame the primary button is held. firstPressPos is overwritten on each of
        // those frames, so it holds the latest pointer position, not the first.
        if (Input.GetMouseButton(0))
        {
            firstPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            start = true;

            // count is 0 only on the first held frame after a release, so PrevoiusPressPos stays
            // anchored where the press began.
            if (count == 0)
            {
                PrevoiusPressPos = firstPressPos;
                count = 1;
            }
        
            // Fires on a drag of 10 pixels or more to the left of the anchor. Example: anchored at
            // x 300, a pointer at 290 triggers and one at 291 does not.
            if (firstPressPos.x <= PrevoiusPressPos.x - 10)
            {
                Debug.Log("++");
                Is1 = true;
                Is2 = false;

                // count1 lets one move fire per press. It is set here and cleared only on release,
                // so dragging further without releasing does not step the carousel again.
                if (count1 == 0)
				{
                    if (IsFireTruckSelection == true)
                    {
                        IsSelTruckMoveRight = true;
                        count1 = 1;
                    }
                    // If both selection modes are true, the same drag sets both flags.
                    if (IsLevelSelection == true)
                    {
						print("Entered to Level Selection Right");
                        IsSelLevelMoveRight = true;
                        count1 = 1;
                    }
				}
            }

            // The same test for a drag of 10 pixels or more to the right of the anchor.
            if (firstPressPos.x >= PrevoiusPressPos.x + 10)
            {

                Debug.Log("--");
                Is2 = true;
                Is1 = false;

                if (count1 == 0)
                {
                    if (IsFireTruckSelection == true)
                    {
                        IsSelTruckMoveLeft = true;
                        count1 = 1;
                    }
                    if (IsLevelSelection == true)
                    {
						print("Entered to Level Selection Left");
                        IsSelLevelMoveLeft = true;
                        // The left move is applied at once: LevelSelMove clears the flag and
                        // starts the tweens.
                        LevelSelMove();
                        count1 = 1;
                    }
                }
            }
        }
        // Release resets count and count1, so the next press sets a new anchor and may fire
        // another move.
        if (Input.GetMouseButtonUp(0))
        {
            count = 0;
            count1 = 0;

            Is2 = false;
            Is1 = false;

            secondPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            // firstPressPos was last written while the button was held, so this measures from a
            // held-frame position to the release point, not from where the press started. If the
            // two are equal the vector is zero, and Normalize leaves it zero.
            currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);

            currentSwipe.Normalize();
        }


    }


    /// <summary>
    /// Entry animation. Level_1 goes to the front slot and fades to full alpha after a 0.5 s delay.
    /// The other cards get only a y tween with a spring ease, so their x and z stay where they are.
    /// Durations of 0.75 to 0.9 s stagger cards 2 to 5 and cards 6 to 9 in the same way.
    /// </summary>
    void LevelMove()
    {
        // The scale reaches 0 on x and y in 0.3 s, while the move takes 1.5 s; both start after
        // the same 0.5 s delay.
        iTween.ScaleTo(Level_1.gameObject, iTween.Hash("x", 0, "y", 0, "z", 1, "time", 0.3, "delay", 0.5, "easetype", "spring"));
        // Only Level_1 moves on x, and that x decides whether it passes the front-slot check.
        iTween.MoveTo(Level_1.gameObject, iTween.Hash("x",Pos1_Level.x, "y", Pos1_Level.y, "z", Pos1_Level.z, "time", 1.5, "delay", 0.5));
        iTween.FadeTo(Level_1.gameObject, iTween.Hash("alpha", 1, "time", 1, "delay", 0.5));

        iTween.MoveTo(Level_2.gameObject, iTween.Hash( "y",Pos2_Level.y, "time", 0.75f, "delay", 0, "easetype", "spring"));
        iTween.MoveTo(Level_3.gameObject, iTween.Hash( "y",Pos3_Level.y, "time", 0.8f, "delay", 0, "easetype", "spring"));
        iTween.MoveTo(Level_4.gameObject, iTween.Hash( "y",Pos4_Level.y, "time", 0.85f, "delay", 0, "easetype", "spring"));
        iTween.MoveTo(Level_5.gameObject, iTween.Hash( "y",Pos5_Level.y, "time", 0.9f, "delay", 0, "easetype", "spring"));

        iTween.MoveTo(Level_6.gameObject, iTween.Hash("y", Pos6_Level.y, "time", 0.75f, "delay", 0, "easetype", "spring"));
        iTween.MoveTo(Level_7.gameObject, iTween.Hash("y", Pos7_Level.y, "time", 0.8f, "delay", 0, "easetype", "spring"));
        iTween.MoveTo(Level_8.gameObject, iTween.Hash("y", Pos8_Level.y, "time", 0.85f, "delay", 0, "easetype", "spring"));
        iTween.MoveTo(Level_9.gameObject, iTween.Hash("y", Pos9_Level.y, "time", 0.9f, "delay", 0, "easetype", "spring"));
        iTween.MoveTo(Level_10.gameObject, iTween.Hash("y", Pos10_Level.y, "time", 0.9f, "delay", 0, "easetype", "spring"));
        iTween.MoveTo(Level_11.gameObject, iTween.Hash("y", Pos11_Level.y, "time", 0.9f, "delay", 0, "easetype", "spring"));
        iTween.MoveTo(Level_12.gameObject, iTween.Hash("y", Pos12_Level.y, "time", 0.9f, "delay", 0, "easetype", "spring"));
        iTween.MoveTo(Level_13.gameObject, iTween.Hash("y", Pos13_Level.y, "time", 0.9f, "delay", 0, "easetype", "spring"));
        iTween.MoveTo(Level_14.gameObject, iTween.Hash("y", Pos14_Level.y, "time", 0.9f, "delay", 0, "easetype", "spring"));
        iTween.MoveTo(Level_15.gameObject, iTween.Hash("y", Pos15_Level.y, "time", 0.9f, "delay", 0, "easetype", "spring"));
        iTween.MoveTo(Level_16.gameObject, iTween.Hash("y", Pos16_Level.y, "time", 0.9f, "delay", 0, "easetype", "spring"));
		iTween.MoveTo(Level_17.gameObject, iTween.Hash("y", Pos17_Level.y, "time", 0.9f, "delay", 0, "easetype", "spring"));
        
    }

    /// <summary>
    /// Turns the carousel one card: with IsSelLevelMoveRight every card moves one slot down (slot 1
    /// to 17) and the next card comes to the front; with IsSelLevelMoveLeft one slot up. Swipes are
    /// read again once a card stands at the front.
    /// </summary>
    void LevelSelMove()
    {
        if (!IsSelLevelMoveRight && !IsSelLevelMoveLeft)
            return;
        // currentIndex is the 1-based number of the card that ends at the front. Right steps it up
        // and wraps 17 to 1. Left steps it down: (1 + 15) % 17 + 1 = 17 and (2 + 15) % 17 + 1 = 1.
        currentIndex = IsSelLevelMoveRight ? currentIndex % 17 + 1 : (currentIndex + 15) % 17 + 1;
        // Both flags are cleared here, so a second call without a new swipe returns at the guard
        // above.
        IsSelLevelMoveRight = false;
        IsSelLevelMoveLeft = false;
        sw = false;
        // The arrays are rebuilt from the fields on each call. Index k holds card k+1, and slot k
        // is Pos(k+1)_Level.
        GUITexture[] cards = { Level_1, Level_2, Level_3, Level_4, Level_5, Level_6, Level_7, Level_8, Level_9, Level_10, Level_11, Level_12, Level_13, Level_14, Level_15, Level_16, Level_17 };
        Vector3[] pos = { Pos1_Level, Pos2_Level, Pos3_Level, Pos4_Level, Pos5_Level, Pos6_Level, Pos7_Level, Pos8_Level, Pos9_Level, Pos10_Level, Pos11_Level, Pos12_Level, Pos13_Level, Pos14_Level, Pos15_Level, Pos16_Level, Pos17_Level };
        Vector3[] scale = { Scale1_Level, Scale2_Level, Scale3_Level, Scale4_Level, Scale5_Level, Scale6_Level, Scale7_Level, Scale8_Level, Scale9_Level, Scale10_Level, Scale11_Level, Scale12_Level, Scale13_Level, Scale14_Level, Scale15_Level, Scale16_Level, Scale17_Level };
        // The alpha that Start gives the card of each slot.
        float[] alpha = { 1, 0.4f, 0.3f, 0.2f, 0.1f, 0.1f, 0.1f, 0.2f, 0.3f, 0.4f, 0.4f, 0.4f, 0.4f, 0.4f, 0.4f, 0.4f, 0.4f };
        for (int k = 0; k < 17; k++)
        {
            // Maps card k to its slot so that card currentIndex lands in slot 0. Example:
            // currentIndex 2 sends Level_2 (k 1) to slot 0 and Level_1 (k 0) to slot 16, the last.
            // For currentIndex 1 to 17, the +18 keeps the sum positive, so the slot stays within 0
            // to 16.
            int slot = (k + 18 - currentIndex) % 17;
            // Position, scale and alpha each take 0.5 s with no delay, so all three arrive
            // together.
            iTween.MoveTo(cards[k].gameObject, iTween.Hash("x", pos[slot].x, "y", pos[slot].y, "z", pos[slot].z, "time", 0.5f, "delay", 0));
            iTween.ScaleTo(cards[k].gameObject, iTween.Hash("x", scale[slot].x, "y", scale[slot].y, "z", scale[slot].z, "time", 0.5f, "delay", 0));
            iTween.FadeTo(cards[k].gameObject, iTween.Hash("alpha", alpha[slot], "time", 0.5f, "delay", 0));
        }
    }
}
