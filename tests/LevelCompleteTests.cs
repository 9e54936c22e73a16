/*
 * Opens the LevelComplete scene with preset statics and checks the score total, the next level
 * name, the unlocked count, achievements, the delayed score submit, the labels and the buttons.
 */
using UnityEngine;
using Xunit;

public class LevelCompleteTests : Play
{
	[Fact]
	public void LevelCompleteScoresUnlocksAndShowsItsLabelsAndAds()
	{
		Boot();
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 2);
		Levelcom.Levelinc = 3;
		BallUserControl.score = 50;
		BallUserControl.totScore = 100;
		GameManager.totalCoin = 7;
		GameManager.foundCoin = 3;
		Printed();
		Open("LevelComplete", 0.1f);
		// The level's score of 50 is added to the running total of 100, giving 150.
		Assert.Equal(150, BallUserControl.totScore);
		// With Levelinc 3 the next level is Level4, and the unlocked count rises from 2 to 4.
		Assert.Equal("Level4", GameObject.Find("LevelComplete").GetComponent<Levelcom>().NextLevel);
		Assert.Equal(4, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		string printed = Printed();
		Assert.Contains("unlockAchievement YOUR_ACHIEVEMENT_3_ID", printed);
		Assert.DoesNotContain("submitScore", printed);
		// The score is not submitted at 0.1 s but is by 0.6 s, and it carries the new total.
		Host.Wait(0.5f);
		Assert.Contains("PlayGames.submitScore YOUR_LEADERBOARD_ID 150", Printed());
		Assert.Empty(GUI.labels);
		Host.Wait(1.5f);
		// By 2.1 s three labels show: total coins 7, found coins 3 and score 50, in that order.
		// Only each label's first word is compared.
		Assert.Equal(new[] { "7", "3", "50" }, GUI.labels.ConvertAll(l => l.Split(' ')[0]));
		Assert.Contains("Flurry.logEvent LevelComplete 3", Printed());
	}

	[Fact]
	public void UnlockedCountNeverFalls()
	{
		Boot();
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 6);
		Levelcom.Levelinc = 3;
		Open("LevelComplete", 0.1f);
		// Levelinc still advances to 4, but a saved count of 6 is not lowered.
		Assert.Equal(6, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal(4, Levelcom.Levelinc);
	}

	[Fact]
	public void LevelBeyondTenUnlocksNoAchievement()
	{
		Boot();
		// Eleven is above the highest achievement level, so nothing is unlocked.
		Levelcom.Levelinc = 11;
		Printed();
		Open("LevelComplete", 0.1f);
		Assert.DoesNotContain("unlockAchievement", Printed());
	}

	[Fact]
	public void LevelCompleteTapsShareSignInAndPlay()
	{
		Boot();
		Open("LevelComplete", 2);
		Printed();
		Tap("ShareonFB");
		Tap("LBoard");
		string printed = Printed();
		Assert.Contains("Facebook.login", printed);
		Assert.Contains("PlayGames.authenticate", printed);
		Tap("playbutton");
		Assert.Equal("Loading", Scene);
	}
}
