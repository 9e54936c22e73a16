// Stand-ins for the ad, rating and analytics plugins (AdMob, Chartboost, RateMe, Flurry, the
// analytics tracker): no ad network or service is reached. Each call prints itself; a shown
// interstitial is dismissed on a later frame, as the device would report.
using System;
using UnityEngine;

public enum AdMobAndroidAd { SmartBanner }

public enum AdMobAdPlacement { BottomRight }

public static class AdMobAndroid
{
	public static void init(string publisherId) { Console.WriteLine("AdMob.init " + publisherId); }
	public static void requestInterstital(string unitId) { Console.WriteLine("AdMob.requestInterstital"); }
	public static void createBanner(AdMobAndroidAd type, AdMobAdPlacement placement) { Console.WriteLine("AdMob.createBanner"); }
	public static void hideBanner(bool shouldHide) { Console.WriteLine("AdMob.hideBanner " + shouldHide); }

	public static void displayInterstital()
	{
		Console.WriteLine("AdMob.displayInterstital");
		// The dismissal arrives on the next stepped frame with nothing shown; on a device it comes
		// only when the player closes the ad.
		Engine.Later(AdMobAndroidManager.Dismissed);
	}
}

public static class AdMobAndroidManager
{
	/// <summary>
	/// Never raised in this stub, so no ad load fails here, whereas the real plugin reports a
	/// failed load through this event.
	/// </summary>
	public static event Action<string> failedToReceiveAdEvent;
	public static event Action interstitialDismissingScreenEvent;

	internal static void Dismissed()
	{
		if (interstitialDismissingScreenEvent != null) interstitialDismissingScreenEvent();
	}

}

public static class ChartboostAndroid
{
	public static void init(string appId, string appSignature, bool shouldRequestInterstitialsInFirstSession) { Console.WriteLine("Chartboost.init"); }

	public static void cacheInterstitial(string location)
	{
		Console.WriteLine("Chartboost.cacheInterstitial " + location);
		Engine.Later(() => ChartboostAndroidManager.Cached(location));
	}

	public static void showInterstitial(string location)
	{
		Console.WriteLine("Chartboost.showInterstitial " + location);
		Engine.Later(() => ChartboostAndroidManager.Finished("dismiss"));
	}
}

public static class ChartboostAndroidManager
{
	public static event Action<string> didCacheInterstitialEvent;
	public static event Action<string> didFinishInterstitialEvent;
	internal static void Cached(string location) { if (didCacheInterstitialEvent != null) didCacheInterstitialEvent(location); }
	internal static void Finished(string how) { if (didFinishInterstitialEvent != null) didFinishInterstitialEvent(how); }
}

public static class FlurryAndroid
{
	public static void onStartSession(string apiKey, bool initializeGCM, bool enableTestAds) { Console.WriteLine("Flurry.onStartSession"); }
	public static void logEvent(string eventName) { Console.WriteLine("Flurry.logEvent " + eventName); }
}

public static class RateMe
{
	public static void setRemindMeDelay(TimeSpan delay) { Console.WriteLine("RateMe.setRemindMeDelay " + delay); }

	public static void askToRate(string appId, string title, string message, string rateButton, string remindButton, string cancelButton)
	{
		Console.WriteLine("RateMe.askToRate " + appId + ": " + message);
	}
}

public static class RateMeListener
{
	public static event Action OnRateClickedEvent;
	public static event Action OnRemindMeClickedEvent;
}

public class Analytics : MonoBehaviour
{
	public static Analytics Instance;
	public static Analytics gua { get { return Instance; } }

	void Awake() { Instance = this; }

	public void sendEventHit(string category, string action, string label, int value)
	{
		Console.WriteLine("Analytics " + category + ": " + action);
	}
}
