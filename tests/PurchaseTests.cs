/*
 * Checks the in-app store. Purchases are requested once per visit, and a paid purchase turns ads
 * off, unlocks all 15 levels and hides the Buy badges. An unpaid one changes nothing and queries
 * inventory again, and owned inventory restores both products. GoogleIABManager.TestPaid and
 * TestOwned deliver results without a real purchase flow.
 */
using UnityEngine;
using Xunit;

public class PurchaseTests : Play
{
	const string NoAds = "com.calvivia.freeball3d.noads";
	const string AllLevels = "com.calvivia.freeball3d.unlockalllevels";

	[Fact]
	public void PaidStorePurchasesTurnAdsOffUnlockLevelsAndHideBadges()
	{
		Boot();
		Tap("store");
		Host.Wait(2.5f);
		Printed();
		Tap("Noads");
		Assert.Contains("GoogleIAB.purchaseProduct " + NoAds, Printed());
		// Both products report as paid, so the saved no-ads flag and the unlocked count change at
		// once.
		GoogleIABManager.TestPaid(NoAds);
		GoogleIABManager.TestPaid(AllLevels);
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.NoAds));
		Assert.Equal(15, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Tap("home");
		Host.Wait(3);
		// The menu visit after buying prints no interstitial.
		Assert.DoesNotContain("displayInterstital", Printed());
		Tap("store");
		Host.Wait(2.5f);
		// A null area means the badge is not drawn; after that, taps on either product ask for no
		// purchase.
		Assert.Null(Host.Area("Buy"));
		Assert.Null(Host.Area("Buy1"));
		Tap("Noads");
		Tap("Alllevels");
		Assert.DoesNotContain("purchaseProduct", Printed());
	}

	[Fact]
	public void StoreAsksOnceAVisitAndHomeGoesToMenu()
	{
		Boot();
		Open("store");
		Printed();
		Tap("Alllevels");
		Tap("Alllevels");
		Tap("Noads");
		string printed = Printed();
		// Splitting on purchaseProduct gives two pieces for one request, so the second Alllevels
		// tap and the Noads tap are ignored in the same visit.
		Assert.Equal(2, printed.Split("purchaseProduct").Length);
		Assert.Contains("purchaseProduct " + AllLevels, printed);
		Tap("home");
		Assert.Equal("Menu", Scene);
	}

	[Fact]
	public void UnpaidPurchaseChangesNothingAndQueriesInventoryAgain()
	{
		Boot();
		Open("store");
		Printed();
		Tap("Noads");
		Host.Wait(0.1f);
		// The inventory query must come after the purchase line, which is why only the text
		// following the split is searched.
		Assert.Contains("GoogleIAB.queryInventory", Printed().Split("purchaseProduct")[1]);
		Assert.Equal("false", PlayerPrefs.GetString(gameEnum.NoAds));
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void InventoryRestoresBoth()
	{
		Boot();
		// Owned inventory alone, without a purchase, restores both the no-ads flag and all 15
		// levels.
		GoogleIABManager.TestOwned(NoAds, AllLevels);
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.NoAds));
		Assert.Equal(15, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void LevelCompleteAndPopupBuyTheProductThatMenuHonours()
	{
		Boot();
		Open("LevelComplete");
		Printed();
		// Both the LevelComplete and the level-select unlock buttons request the all-levels
		// product.
		Tap("UnlockALlLevels");
		Assert.Contains("purchaseProduct " + AllLevels, Printed());
		Open("SelectLevel");
		Tap("UnlockALlLevels");
		Assert.Contains("purchaseProduct " + AllLevels, Printed());
	}
}
