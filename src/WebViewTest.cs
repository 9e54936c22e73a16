using UnityEngine;

// The more-games view, kept with gameConfigs on the first scene's object.
public class WebViewTest : MonoBehaviour {
	public static WebViewTest mee;
	public static bool ismoreGamesShowing;

	void Awake () {
		mee = this;
	}

	public void myStart () {
		Application.OpenURL ("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
		ismoreGamesShowing = true;
	}

	public void hidWebView () {
		ismoreGamesShowing = false;
	}

	// The back key with no more-games view open asks for a rating.
	public void myStart2 () {
		RateMe.askToRate(gameConfigs.APP_ID, "Congratulationsss..", "Please Rate AeroPlane Parking 3D", "Rate", null, "Cancle");
	}
}
