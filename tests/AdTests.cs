/*
 * Checks which ad, analytics and rating calls each page's action list prints when run through
 * gameConfigs.mee.runActions. It covers how the AdMob timer and show count hand over to
 * Chartboost, and how a saved no-ads flag or a non-mobile setting silences them. Each test boots
 * through Play, empties the log with Printed(), then compares only the lines printed afterwards.
 */
using UnityEngine;
using Xunit;

public class AdTests : Play
{
	/// <summary>
	/// Runs the menu page's action list directly, without reloading the scene, so only those
	/// actions' prints reach the log.
	/// </summary>
	static void Menu() { gameConfigs.mee.runActions(LoadXML.MENU_page, 0); }

	[Fact]
	public void MenuRunsItsActionsFromTheSettings()
	{
		// Boot already loads the menu, so these checks read what that first visit's actions
		// printed.
		Boot();
		string printed = Printed();
		Assert.Contains("AdMob.hideBanner True", printed);
		Assert.Contains("AdMob.displayInterstital", printed);
		Assert.Contains("Flurry.logEvent Menu", printed);
		Assert.Contains("Analytics pages: Menu", printed);
		Assert.NotNull(GameObject.Find("PromoSet(Clone)"));
	}

	[Fact]
	public void AdMobWaitsForItsTimerThenGivesWayToChartboost()
	{
		Boot();
		// The boot's menu visit shows the first interstitial, so the count starts at 1.
		Assert.Equal(1, gameConfigs.adMobsCount);
		Printed();
		Menu();
		// Right after a show the timer has not run out, so an immediate second visit shows
		// nothing.
		Assert.DoesNotContain("AdMob.displayInterstital", Printed());
		for (int shown = 2; shown <= 4; shown++)
		{
			// Moving adshowenAt back by one AdmobTimer makes the timer look expired without
			// waiting; visits 2, 3 and 4 each show.
			gameConfigs.adshowenAt -= LoadXML.AdmobTimer;
			Menu();
			Assert.Contains("AdMob.displayInterstital", Printed());
		}
		// With four shows done, the next expired visit prints Chartboost instead of AdMob, yet
		// adMobsCount still rises to 5.
		gameConfigs.adshowenAt -= LoadXML.AdmobTimer;
		Menu();
		string printed = Printed();
		Assert.DoesNotContain("AdMob.displayInterstital", printed);
		Assert.Contains("Chartboost.showInterstitial", printed);
		Assert.Equal(5, gameConfigs.adMobsCount);
	}

	[Fact]
	public void ChartboostOnlyAfterTheThirdMenuVisit()
	{
		Boot();
		// Keeps the AdMob timer running, so only the visit count decides whether Chartboost shows.
		gameConfigs.adshowenAt = Time.time;
		Menu1.showedtimes = 2;
		Printed();
		Menu();
		Assert.DoesNotContain("Chartboost.showInterstitial", Printed());
		Menu1.showedtimes = 3;
		Menu();
		Assert.Contains("Chartboost.showInterstitial", Printed());
	}

	[Fact]
	public void NoAdsOnceBought()
	{
		// Set before Boot, which keeps saved data, so the flag is already in force on the first
		// menu visit.
		PlayerPrefs.SetString(gameEnum.NoAds, "true");
		Menu1.showedtimes = 5;
		Boot();
		string printed = Printed();
		Assert.DoesNotContain("displayInterstital", printed);
		Assert.DoesNotContain("showInterstitial", printed);
	}

	[Fact]
	public void NothingOffMobile()
	{
		Boot();
		// Cleared after Boot, so services have started, and the later visit must still print no
		// AdMob call.
		LoadXML.ForMobile = false;
		Printed();
		Menu();
		Assert.DoesNotContain("AdMob", Printed());
	}

	[Fact]
	public void NextInterstitialIsAskedTenSecondsAfterADismissal()
	{
		// Between 9.7 and 15.7 seconds after boot, exactly one request must appear; Single also
		// fails if it repeats in that window.
		Boot(0.2f);
		Printed();
		Host.Wait(9.5f);
		Assert.DoesNotContain("requestInterstital", Printed());
		Host.Wait(6);
		Assert.Single(Printed().Split('\n'), l => l.Contains("AdMob.requestInterstital"));
	}

	[Fact]
	public void LevelCompleteRatesAndUnknownActionIsLogged()
	{
		Boot();
		Printed();
		gameConfigs.mee.runActions(LoadXML.LEVELCOMPLETE_page, 2);
		// Bonus is not a configured page, so the test expects the action name and argument to be
		// logged as one event.
		gameConfigs.mee.runActions("Bonus", 2);
		string printed = Printed();
		Assert.Contains("RateMe.askToRate", printed);
		Assert.Contains("Flurry.logEvent Action_Bonus_2", printed);
	}
}
