/*
 * Checks the social and web openers. Facebook posting runs login, then publish permission, then
 * the post, and posts only once until resetAll. Escape closes more games before it asks to rate.
 * The page openers open once until reset, and the more-games button does nothing while the unlock
 * popup shows.
 */
using UnityEngine;
using Xunit;

public class SocialTests : Play
{
	[Fact]
	public void FacebookLogsInGetsPermissionThenPostsOnceUntilReset()
	{
		Boot();
		Printed();
		Tap("facebook");
		Host.Wait(0.1f);
		string printed = Printed();
		// The three calls must all be present and in this order: login, then the publish
		// permission, then the post.
		int login = printed.IndexOf("Facebook.login"), publish = printed.IndexOf("Facebook.reauthorize publish_actions");
		Assert.True(login >= 0 && login < publish && publish < printed.IndexOf("Facebook.post"));
		// A second post prints nothing at all; after resetAll it posts again without a new login.
		gameConfigs.postOnFacebook();
		Host.Wait(0.1f);
		Assert.DoesNotContain("Facebook", Printed());
		gameConfigs.resetAll();
		gameConfigs.postOnFacebook();
		printed = Printed();
		Assert.Contains("Facebook.post", printed);
		Assert.DoesNotContain("Facebook.login", printed);
	}

	[Fact]
	public void EscapeHidesMoreGamesBeforeItAsksToRate()
	{
		Boot();
		gameConfigs.moreGames();
		Assert.True(WebViewTest.ismoreGamesShowing);
		Printed();
		// The first Escape only hides more games; the second asks to rate.
		Host.Escape();
		Assert.False(WebViewTest.ismoreGamesShowing);
		Assert.DoesNotContain("askToRate", Printed());
		Host.Escape();
		Assert.Contains("RateMe.askToRate", Printed());
	}

	[Fact]
	public void OpenersOpenTheirPageOnceUntilReset()
	{
		Boot();
		Printed();
		for (int i = 0; i < 2; i++)
		{
			gameConfigs.moreGames();
			gameConfigs.rateUs();
			gameConfigs.buyPro();
			gameConfigs.promoUs();
		}
		// Calling the four openers twice gives four OpenURL lines; after resetAll, the two calls
		// give one.
		Assert.Equal(4, Printed().Split("OpenURL").Length - 1);
		gameConfigs.resetAll();
		gameConfigs.moreGames();
		gameConfigs.promoUs();
		Assert.Equal(1, Printed().Split("OpenURL").Length - 1);
	}

	[Fact]
	public void MoreGamesButtonOpensTheDeveloperPageUnlessThePopupShows()
	{
		Boot();
		Printed();
		Tap("mgamess");
		Assert.Contains("OpenURL https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID", Printed());
		// While the unlock popup flag is set, the button opens no page.
		UnlockAllLevelsPopUp.isShowingUnlockPopup = true;
		Tap("mgamess");
		Assert.DoesNotContain("OpenURL", Printed());
	}
}
