/*
 * Runs the main menu scene. On start it sets up Google Play billing, clears the BallUserControl
 * camera flags, sizes each menu GUITexture to the screen and slides them into place with staggered
 * iTween moves. Billing callbacks write purchased products into PlayerPrefs, both after a new
 * purchase and when an inventory query reports owned items. Each frame, a press made while the
 * more-games web view is closed is tested against the button rectangles. A hit loads a scene,
 * opens the store page, shows a Play Games screen or posts to Facebook.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Prime31;

public class Menu1 : MonoBehaviour
{
	/// <summary>
	/// Target viewport positions for the intro slide; each tween below reads only one axis, x or y,
	/// from its vector, so the other components do not affect the motion.
	/// </summary>
	Vector3 _titlePos = new Vector3(0.13f, 0.525f,1f);
	Vector3 _titlePos1 = new Vector3(0.43f, 0.68f, 2f);
	Vector3 _titlePos2 = new Vector3(0.44f, 0.51f, 1f);
	Vector3 _playPos = new Vector3(0.38f, 0.03f, 1f);
	Vector3 _settingsPos = new Vector3(0.225f, 0.0353f,2f);
	Vector3 _mGamesPos = new Vector3(0.659f, 0.025f, 2f);
	Vector3 _Storepos = new Vector3(0.32f, 0.23f, 2f);
	Vector3 _lBoardpos = new Vector3(0.02f, 0.86f, 4f);
	Vector3 _achivementspos = new Vector3(0.11f, 0.86f, 6f);
	Vector3 _googlepos = new Vector3(0.07f, 0.03f, 4f);
	Vector3 _facepos = new Vector3(0.75f, 0.86f, 4f);
	Vector3 ratepos = new Vector3(0.62f, 0.23f, 4f);

	GUITexture menuBg;
	GUITexture menuBg1;
	GUITexture title1, title2;
	GUITexture playBtn;
	GUITexture settingsBtn;
	GUITexture mGamesBtn;
	public GameObject mgamess;
	GUITexture storebtn;
	GUITexture lBoard;
	GUITexture google;
	GUITexture achivements;
	GUITexture rateUs;
	GUITexture menupath;
	GUITexture dummymenu;
	GUITexture Ball;
	GUITexture facebook, rate, shadow1, shadow2, shadow3, title3, line;
	bool onTimeclick;
	/// <summary>
	/// Static, so the count survives scene loads and grows by one each time this menu's Start runs.
	/// </summary>
	public static int showedtimes = 0;

	void Start()
	{
		string encodedPublicKey = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
		GoogleIAB.init( encodedPublicKey );
		// Handlers are attached before the inventory query below, so its asynchronous result
		// reaches queryInventorySucceededEvent.
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		string[] skus =
		{
			"com.calvivia.freeball3d.noads",
			"com.calvivia.freeball3d.unlockalllevels"
		};
		// Querying both products at every menu start lets queryInventorySucceededEvent rewrite the
		// flags for items bought earlier.
		GoogleIAB.queryInventory( skus );
		showedtimes = showedtimes + 1;
		// Statics keep their values across scene loads, so every camera-view flag is reset to
		// false on each return to the menu.
		BallUserControl.viewcam1 = false;
		BallUserControl.viewcam2 = false;
		BallUserControl.viewcam3 = false;
		BallUserControl.viewcam4 = false;
		BallUserControl.viewcam5 = false;
		BallUserControl.viewcam6 = false;
		BallUserControl.viewcam7 = false;
		BallUserControl.viewcam8 = false;
		BallUserControl.camview1= false;
		// Each texture is passed to guiControl.buttoncalculations with its own inset size and the
		// 1280 by 480 reference, then its inset is rebuilt from guiControl.InverseScale and zval.
		// Both sides divide Screen.width, so on a 1280-wide screen with divisors of 4 and 8 the
		// inset is 320 by 160. Origin 0,0 puts the lower-left corner at the transform position.
		title1 = GameObject.Find("Title_1").guiTexture;
		guiControl.buttoncalculations(title1.gameObject.guiTexture.pixelInset.width, title1.gameObject.guiTexture.pixelInset.height, 1280, 480);
		title1.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.InverseScale, Screen.width / guiControl.zval);	
		title2 = GameObject.Find("Title_2").guiTexture;
		guiControl.buttoncalculations(title2.gameObject.guiTexture.pixelInset.width, title2.gameObject.guiTexture.pixelInset.height, 1280, 480);
		title2.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.InverseScale, Screen.width / guiControl.zval);
		
		title3 = GameObject.Find("Title_3").guiTexture;
		guiControl.buttoncalculations(title3.gameObject.guiTexture.pixelInset.width, title3.gameObject.guiTexture.pixelInset.height, 1280, 480);
		title3.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.InverseScale, Screen.width / guiControl.zval);	
		
		line = GameObject.Find("Mline").guiTexture;
		guiControl.buttoncalculations(line.gameObject.guiTexture.pixelInset.width, line.gameObject.guiTexture.pixelInset.height, 1280, 480);
		line.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.InverseScale, Screen.width / guiControl.zval);
		
		Ball = GameObject.Find("ball").guiTexture;
		guiControl.buttoncalculations(Ball.gameObject.guiTexture.pixelInset.width, Ball.gameObject.guiTexture.pixelInset.height, 1280, 480);
		Ball.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.InverseScale, Screen.width / guiControl.zval);
		playBtn = GameObject.Find("PlayBtn").guiTexture;
		guiControl.buttoncalculations(playBtn.gameObject.guiTexture.pixelInset.width, playBtn.gameObject.guiTexture.pixelInset.height, 1280, 480);
		playBtn.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.InverseScale, Screen.width / guiControl.zval);
		facebook = GameObject.Find("facebook").guiTexture;
		guiControl.buttoncalculations(facebook.gameObject.guiTexture.pixelInset.width, facebook.gameObject.guiTexture.pixelInset.height, 1280, 480);
		facebook.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.InverseScale, Screen.width / guiControl.zval);
		rate = GameObject.Find("ratebtn").guiTexture;
		guiControl.buttoncalculations(rate.gameObject.guiTexture.pixelInset.width, rate.gameObject.guiTexture.pixelInset.height, 1280, 480);
		rate.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.InverseScale, Screen.width / guiControl.zval);
		settingsBtn = GameObject.Find("SettingsBtn").guiTexture;
		guiControl.buttoncalculations(settingsBtn.gameObject.guiTexture.pixelInset.width, settingsBtn.gameObject.guiTexture.pixelInset.height, 1280, 480);
		settingsBtn.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.InverseScale, Screen.width / guiControl.zval);
		
		mGamesBtn = GameObject.Find("MGames").guiTexture;
		guiControl.buttoncalculations(mGamesBtn.gameObject.guiTexture.pixelInset.width, mGamesBtn.gameObject.guiTexture.pixelInset.height, 1280, 480);
		mGamesBtn.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.InverseScale, Screen.width / guiControl.zval);
		storebtn = GameObject.Find("store").guiTexture;
		guiControl.buttoncalculations(storebtn.gameObject.guiTexture.pixelInset.width, storebtn.gameObject.guiTexture.pixelInset.height, 1280, 480);
		storebtn.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.InverseScale, Screen.width / guiControl.zval);
		lBoard = GameObject.Find("LBoard").guiTexture;
		guiControl.buttoncalculations(lBoard.gameObject.guiTexture.pixelInset.width, lBoard.gameObject.guiTexture.pixelInset.height, 1280, 480);
		lBoard.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.InverseScale, Screen.width / guiControl.zval);
		achivements = GameObject.Find("Achivements").guiTexture;
		guiControl.buttoncalculations(achivements.gameObject.guiTexture.pixelInset.width, achivements.gameObject.guiTexture.pixelInset.height, 1280, 480);
		achivements.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.InverseScale, Screen.width / guiControl.zval);
		
		// Each tween moves one axis over "time" seconds after "delay" seconds, so the titles
		// arrive first (0.5 to 0.6 s), then store and rate (0.9), settings and more games (1.1),
		// play (1.4), achievements (1.6) and leaderboard (1.8).
		iTween.MoveTo(playBtn.gameObject, iTween.Hash("y", _playPos.y, "time", 0.5, "delay", 1.4));
		iTween.MoveTo(title1.gameObject, iTween.Hash("x", _titlePos.x, "time", 1, "delay", 0.6));
		iTween.MoveTo(title2.gameObject, iTween.Hash("y", _titlePos1.y, "time", 1, "delay", 0.5));
		iTween.MoveTo(title3.gameObject, iTween.Hash("y", _titlePos2.y, "time", 1, "delay", 0.5));
		iTween.MoveTo(storebtn.gameObject, iTween.Hash("x", _Storepos.x, "time", 1, "delay", 0.9));
		iTween.MoveTo(settingsBtn.gameObject, iTween.Hash("x", _settingsPos.x, "time", 1, "delay", 1.1));
		iTween.MoveTo(mGamesBtn.gameObject, iTween.Hash("x", _mGamesPos.x, "time", 1, "delay", 1.1));
		// mgamess is set in the Inspector rather than found by name, and it goes to a fixed x; it
		// must be assigned before Start reaches this line.
		iTween.MoveTo(mgamess.gameObject, iTween.Hash("x", -1.895869f, "time", 1, "delay", 1.1));
		iTween.MoveTo(rate.gameObject, iTween.Hash("x", ratepos.x, "time", 1, "delay", 0.9));
		iTween.MoveTo(achivements.gameObject, iTween.Hash("x", _achivementspos.x, "time", 1,"delay",1.6));
		iTween.MoveTo(lBoard.gameObject, iTween.Hash("x", _lBoardpos.x, "time", 1, "delay", 1.8));

		// The Unity object test is false for a null or destroyed object, so the menu actions run
		// only when that shared instance exists.
		if (gameConfigs.mee)
		{
			gameConfigs.mee.runActions(LoadXML.MENU_page,0);
		}
		
	}
	private void purchaseSucceededEvent( GooglePurchase purchase )
	{
		// Cleared on both success and failure of a purchase.
		onTimeclick = false;
		
		// Separate ifs match the product id; any other product leaves PlayerPrefs unchanged.
		if(purchase.productId == "com.calvivia.freeball3d.noads")
		{
			PlayerPrefs.SetString(gameEnum.NoAds,"true");
		}
		if(purchase.productId == "com.calvivia.freeball3d.unlockalllevels")
		{
			// The same key gameEnum.LevelsUnlocked receives both the string "true" and the int 15.
			PlayerPrefs.SetString(gameEnum.LevelsUnlocked,"true");
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,15);
		}
	}
	private void purchaseFailedEvent( string error, int errorCode )
	{
		onTimeclick = false;
		string[] skus =
		{
			"com.calvivia.freeball3d.noads",
			"com.calvivia.transporter3d.unlockalltrucks",
			"com.calvivia.freeball3d.unlockalllevels"
		};
		// This query also lists a third product; any of these already owned get their flags set
		// through queryInventorySucceededEvent.
		GoogleIAB.queryInventory( skus );
	}
	
	
	/// <summary>
	/// With an empty body, a failed query leaves the saved PlayerPrefs flags as they were.
	/// </summary>
	private void queryInventoryFailedEvent( string error )
	{
	}
	
	
	private void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );		
		// Each returned purchase gets the same writes as purchaseSucceededEvent, so repeated
		// queries just rewrite identical values; the skus list is only logged.
		foreach( GooglePurchase purch in purchases )
		{
			if( purch.productId == "com.calvivia.freeball3d.noads" )
			{
				PlayerPrefs.SetString(gameEnum.NoAds,"true");
			}
			if( purch.productId == "com.calvivia.freeball3d.unlockalllevels" )
			{
				PlayerPrefs.SetString(gameEnum.LevelsUnlocked,"true");
				PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,15);
				Debug.Log("success event");				
			}
		}
	}
	void Update()
	{
		// GetMouseButtonDown(0) is true only on the frame a press starts, so holding fires once;
		// with Unity's default touch simulation a tap also counts as button 0.
		if (Input.GetMouseButtonDown(0) && !WebViewTest.ismoreGamesShowing)
		{
			loadonclick(Input.mousePosition);
		}
	}
	
	/// <summary>
	/// The checks are independent ifs rather than else-if, so a point inside overlapping rectangles
	/// runs every matching action. GetScreenRect and mousePosition both use screen pixels from the
	/// bottom-left, and the z of the mouse position is dropped when it is passed as a Vector2.
	/// </summary>
	private void loadonclick(Vector2 position)
	{	if (settingsBtn.GetScreenRect().Contains(position))
		{
			// Repeats the guard from Update, so each action also stays blocked if this method is
			// called while the web view is showing.
			if (!WebViewTest.ismoreGamesShowing)
			{
				Application.LoadLevel("setting");
			}
		}
		if (playBtn.GetScreenRect().Contains(position))
		{
			if (!WebViewTest.ismoreGamesShowing)
			{
				Application.LoadLevel("SelectLevel");
			}
		}
		if (storebtn.GetScreenRect().Contains(position))
		{
			if (!WebViewTest.ismoreGamesShowing)
			{
				Application.LoadLevel("store");
			}
		}
		if (rate.GetScreenRect().Contains(position))
		{
			if (!WebViewTest.ismoreGamesShowing)
			{
				Application.OpenURL("market://details?id=com.calvivia.freeball3d");
			}
		}
		if (lBoard.GetScreenRect().Contains(position))
		{
			if (!WebViewTest.ismoreGamesShowing)
			{
				// When not signed in, the tap only starts sign-in; the leaderboard opens on a
				// later tap once signed in.
				if (!PlayGameServices.isSignedIn())
				{
					PlayGameServices.authenticate();
				}
				else
				{
					PlayGameServices.showLeaderboard(GSConfig.LeaderboardId);
				}
			}
		}
		if (achivements.GetScreenRect().Contains(position))
		{
			if (!WebViewTest.ismoreGamesShowing)
			{
				// Same sign-in-first flow as the leaderboard: the first tap may only authenticate.
				if (!PlayGameServices.isSignedIn())
				{
					PlayGameServices.authenticate();
				}
				else
				{
					PlayGameServices.showAchievements();
				}
			}
		}
		if (facebook.GetScreenRect().Contains(position))
		{
			if (!WebViewTest.ismoreGamesShowing)
			{
				// Posting is handed to gameConfigs; this menu only detects the tap.
				gameConfigs.postOnFacebook();
			}
		} 

	}
}
