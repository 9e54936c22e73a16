/*
 * Checks the menu screen: button sizes and positions relative to the screen, the visit count, the
 * store query at start, which scene each button loads, Play Games sign-in before the boards show,
 * taps blocked while more games show, and achievement unlocking by unlocked count.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void MenuSizesSlidesInCountsVisitsAndQueriesStore()
	{
		Boot();
		// The Play button is 160 by 80, placed 3% down the screen height; the leaderboard button
		// sits 2% in from the left.
		Rect play = Host.Area("PlayBtn").Value;
		Assert.Equal(160, play.width, 2);
		Assert.Equal(80, play.height, 2);
		Assert.Equal(0.03f * Screen.height, play.y, 2);
		Assert.Equal(0.02f * Screen.width, Host.Area("LBoard").Value.x, 2);
		// A single boot counts as one menu visit.
		Assert.Equal(1, Menu1.showedtimes);
		Assert.Contains("GoogleIAB.queryInventory com.calvivia.freeball3d.noads, com.calvivia.freeball3d.unlockalllevels", Printed());
	}

	[Theory]
	[InlineData("SettingsBtn", "setting")]
	[InlineData("PlayBtn", "SelectLevel")]
	[InlineData("store", "store")]
	public void MenuTapsLoadTheirScreens(string button, string scene)
	{
		Boot();
		Tap(button);
		Assert.Equal(scene, Scene);
	}

	[Fact]
	public void RateOpensTheStorePage()
	{
		Boot();
		Tap("ratebtn");
		Assert.Contains("OpenURL market://details?id=com.calvivia.freeball3d", Printed());
	}

	[Fact]
	public void BoardsSignInFirstThenShow()
	{
		Boot();
		// The first tap only signs in; after 0.1 s isSignG is set, and the next taps show the
		// boards.
		Tap("LBoard");
		string printed = Printed();
		Assert.Contains("PlayGames.authenticate", printed);
		Assert.DoesNotContain("showLeaderboard", printed);
		Host.Wait(0.1f);
		Assert.True(GSConfig.isSignG);
		Tap("LBoard");
		Tap("Achivements");
		printed = Printed();
		Assert.Contains("PlayGames.showLeaderboard YOUR_LEADERBOARD_ID", printed);
		Assert.Contains("PlayGames.showAchievements", printed);
	}

	[Fact]
	public void TapsAreIgnoredWhileMoreGamesShows()
	{
		Boot();
		// Opening more games sets the showing flag, so Play and Rate taps load nothing and open
		// nothing.
		gameConfigs.moreGames();
		Printed();
		Tap("PlayBtn");
		Tap("ratebtn");
		Assert.Equal("Menu", Scene);
		Assert.DoesNotContain("freeball3d", Printed());
	}

	[Fact]
	public void CheckAchievementsUnlocksTheOneOfTheUnlockedCount()
	{
		Boot();
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 4);
		Printed();
		GSConfig.checkAchievments();
		// Four unlocked gives achievement 4 and nothing else; at 11 nothing is printed, not even
		// an empty line.
		Assert.Equal("PlayGames.unlockAchievement YOUR_ACHIEVEMENT_4_ID", Printed().Trim());
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 11);
		GSConfig.checkAchievments();
		Assert.Equal("", Printed());
	}
}
