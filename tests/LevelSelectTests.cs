/*
 * Covers the level-select screen. It checks the card carousel's positions after swipes, including
 * wrapping past the first card, and that tapping starts the front card only when unlocked. It also
 * covers the Home button while more games show, the popup that opens on the fourth visit and
 * blocks taps until closed, and the unlock button's grow-then-pulse scale.
 */
using UnityEngine;
using Xunit;

public class LevelSelectTests : Play
{
	/// <summary>
	/// World x of a named card; the front card sits at 0.392, the left neighbour at 0.215 and the
	/// right at 0.57.
	/// </summary>
	static float X(string card) { return GameObject.Find(card).transform.position.x; }

	/// <summary>
	/// Reaches the screen from the menu, then waits 2.5 s so the cards have settled before any
	/// check.
	/// </summary>
	void ToLevelSelect()
	{
		Boot();
		Tap("PlayBtn");
		Host.Wait(2.5f);
	}

	[Fact]
	public void OneSwipeTurnsOneCardEitherWayAndWraps()
	{
		ToLevelSelect();
		Assert.Equal(0.392f, X("Level_1"));
		// A 200-pixel drag to the left turns one card, bringing Level_2 to the front at full
		// alpha.
		Host.Drag(650, 150, 450, 150);
		Host.Wait(1);
		Assert.Equal(0.392f, X("Level_2"));
		Assert.Equal(0.215f, X("Level_1"));
		Assert.Equal(1, GameObject.Find("Level_2").guiTexture.color.a);
		// Two short drags to the right go back to Level_1 and then wrap to Level_17, leaving
		// Level_1 on the right.
		Host.Drag(650, 150, 700, 150);
		Host.Wait(1);
		Host.Drag(650, 150, 700, 150);
		Host.Wait(1);
		Assert.Equal(0.392f, X("Level_17"));
		Assert.Equal(0.57f, X("Level_1"));
	}

	[Fact]
	public void TapStartsTheFrontCardOnlyWhenUnlocked()
	{
		ToLevelSelect();
		// Even a 50-pixel drag turns one card, so Level_2 is in front while only one level is
		// unlocked.
		Host.Drag(650, 150, 600, 150);
		Host.Wait(1);
		Tap("LevelSelectionObj");
		Assert.Equal("SelectLevel", Scene);
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 2);
		Tap("LevelSelectionObj");
		Assert.Equal("Loading", Scene);
		Assert.Equal(2, Levelcom.Levelinc);
	}

	[Fact]
	public void FirstCardStartsLevelOne()
	{
		ToLevelSelect();
		// A stale Levelinc of 5 is overwritten with 1 when the first card is tapped.
		Levelcom.Levelinc = 5;
		Tap("LevelSelectionObj");
		Assert.Equal("Loading", Scene);
		Assert.Equal(1, Levelcom.Levelinc);
	}

	[Fact]
	public void HomeGoesToMenuUnlessMoreGamesShows()
	{
		ToLevelSelect();
		WebViewTest.ismoreGamesShowing = true;
		Tap("Home");
		Assert.Equal("SelectLevel", Scene);
		WebViewTest.ismoreGamesShowing = false;
		Tap("Home");
		Assert.Equal("Menu", Scene);
	}

	[Fact]
	public void PopupOpensOnTheFourthVisitOnlyAndBlocksTheScreen()
	{
		Boot();
		for (int visit = 1; visit <= 3; visit++)
		{
			Open("SelectLevel", 2.5f);
			Assert.Null(GameObject.Find("popup"));
		}
		// On the fourth visit the popup is absent at 0.9 s and present at 1.1 s, with star1 hidden
		// and UAL at 0.
		Open("SelectLevel", 0.9f);
		Assert.Null(GameObject.Find("popup"));
		Host.Wait(0.2f);
		Assert.NotNull(GameObject.Find("popup"));
		Assert.Null(GameObject.Find("star1"));
		Assert.Equal(0, PlayerPrefs.GetInt("UAL"));
		Host.Wait(2);
		// While the popup shows, taps on the card and Home change nothing; only Close restores
		// star1 and Home.
		Tap("LevelSelectionObj");
		Tap("Home");
		Assert.Equal("SelectLevel", Scene);
		Tap("Close");
		Assert.Null(GameObject.Find("popup"));
		Assert.NotNull(GameObject.Find("star1"));
		Tap("Home");
		Assert.Equal("Menu", Scene);
	}

	[Fact]
	public void UnlockButtonGrowsThenPulses()
	{
		Boot();
		// At 1.4 s the button's scale is 0; by 2.0 s it is about 1, and over the next 30 frames it
		// dips to 0.9.
		Open("SelectLevel", 1.4f);
		Transform button = GameObject.Find("UnlockALlLevels").transform;
		Assert.Equal(0, button.localScale.x);
		Host.Wait(0.6f);
		Assert.Equal(1, button.localScale.x, 1);
		float least = 1;
		for (int i = 0; i < 30; i++)
		{
			Host.Wait(Host.Frame);
			least = System.Math.Min(least, button.localScale.x);
		}
		Assert.Equal(0.9f, least, 2);
	}

	[Fact]
	public void AllUnlockedShowsNoPopupNorButton()
	{
		// With all 15 levels unlocked, four visits bring no popup, UAL never goes above 0, and the
		// button stays at scale 0.
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 15);
		Boot();
		for (int visit = 1; visit <= 4; visit++) Open("SelectLevel", 2.5f);
		Assert.Null(GameObject.Find("popup"));
		Assert.False(PlayerPrefs.HasKey("UAL") && PlayerPrefs.GetInt("UAL") > 0);
		Assert.Equal(0, GameObject.Find("UnlockALlLevels").transform.localScale.x);
	}
}
