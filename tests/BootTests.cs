/*
 * Checks the first frame's boot. Saved values are seeded only where absent, services start only on
 * mobile, settings come from the shipped file, and the game moves on to the Menu scene. Boot(0.1f)
 * waits briefly, so each check sees the state just after that switch.
 */
using UnityEngine;
using Xunit;

public class BootTests : Play
{
	[Fact]
	public void BootSeedsSavedDataStartsServicesAndLoadsMenu()
	{
		Boot(0.1f);
		Assert.Equal("Menu", Scene);
		// Fresh defaults are no ads bought ("false"), one level unlocked, and a score key present.
		Assert.Equal("false", PlayerPrefs.GetString(gameEnum.NoAds));
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.True(PlayerPrefs.HasKey(gameEnum.Score));
		Assert.Equal("somegame", PlayerPrefs.GetString("newgamename"));
		Assert.Equal("alloldgames", PlayerPrefs.GetString("oldgames"));
		// Assert.True on a GameObject uses Unity's implicit bool conversion, which is true when
		// the object still exists.
		Assert.True(GameObject.Find("gameConfigs"), "the first scene's object is kept across scenes");
		string printed = Printed();
		Assert.Contains("AdMob.init YOUR_ADMOB_ID", printed);
		Assert.Contains("Chartboost.init", printed);
		Assert.Contains("Flurry.onStartSession", printed);
		Assert.Contains("PlayGames.init", printed);
	}

	[Fact]
	public void BootKeepsSavedData()
	{
		// Written before the first frame, so seeding must leave these three values as they are.
		PlayerPrefs.SetString(gameEnum.NoAds, "true");
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 7);
		PlayerPrefs.SetInt(gameEnum.Score, 40);
		Boot(0.1f);
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.NoAds));
		Assert.Equal(7, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal(40, PlayerPrefs.GetInt(gameEnum.Score));
	}

	[Fact]
	public void BootOffMobileStartsNoServiceButSeedsAndLoadsMenu()
	{
		// Cleared before Boot, so no service starts, while seeding and the menu load still happen.
		LoadXML.ForMobile = false;
		Boot(0.1f);
		Assert.Equal("Menu", Scene);
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		string printed = Printed();
		Assert.DoesNotContain("AdMob", printed);
		Assert.DoesNotContain("PlayGames", printed);
	}

	[Fact]
	public void SettingsComeFromTheShippedFile()
	{
		Boot(0.1f);
		Assert.True(LoadXML.ForMobile);
		Assert.Equal(120, LoadXML.AdmobTimer);
		Assert.Equal(3, LoadXML.AdmobMaxReq);
		Assert.Equal("YOUR_CHARTBOOST_APP_ID", LoadXML.CHARTBOOST_ID);
		Assert.NotEqual(LoadXML.MENU_page, LoadXML.LEVELCOMPLETE_page);
		// Each named action must appear in at least one page's list; the action name doubles as
		// the failure message.
		foreach (string action in new[] { LoadXML.ACTION_Admob, LoadXML.ACTION_Chart, LoadXML.ACTION_Rate, LoadXML.ACTION_Promo })
			Assert.True(LoadXML.MENUfs.Contains(action) || LoadXML.INGAMEfs.Contains(action) || LoadXML.LEVELCOMPLETEfs.Contains(action) || LoadXML.LEVELFAILfs.Contains(action), action);
	}
}
