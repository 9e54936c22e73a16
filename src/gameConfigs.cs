/*
 * On mobile builds, sets up the Facebook, AdMob, Chartboost, rate-me and Flurry plugins, writes
 * default PlayerPrefs keys and then loads the Menu scene, with this object kept alive across
 * scenes. Other code calls runActions with a page name and level number: it hides the banner, logs
 * a Flurry and analytics event and, for the four known pages, runs that page's action list from
 * LoadXML to show interstitials, a rate prompt or a promo prefab. Static one-shot flags stop store
 * links, more-games and Facebook posting from firing twice until resetAll clears them. Update
 * polls the back key and requests a new AdMob interstitial ten seconds after one is dismissed.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Prime31;
public class gameConfigs : MonoBehaviour {
private string actionn=string.Empty;
public static bool isLoggedinOnFacebook;
	public static bool haspublishpermissions;
	/// <summary>
	/// Static handle set in Awake; if several instances wake, the last one assigned wins.
	/// </summary>
	public static gameConfigs mee;
	static AndroidJavaObject pushwoosh;
	/// <summary>
	/// One-shot guards for the button actions below; resetAll clears all of them except
	/// promoteClickOnce, so promoUs opens its link at most once per run.
	/// </summary>
	public static bool rateClcikedOnce=false;
	public static bool promoteClickOnce=false;
	static bool mgClcikedOnce=false;
	static bool FbClcikedOnce=false;
	static bool buyProClcikedOnce=false;
	static bool gamePromoClcikedOnce=false;
	static bool gamePromoClcikedOnce2=false;
	/// <summary>
	/// Counts showAbMobAd calls that passed the timer and NoAds check; once it exceeds
	/// LoadXML.AdmobMaxReq, Chartboost is shown instead of AdMob.
	/// </summary>
	public static int adMobsCount=0;
	public static bool sharedSuccess=false;

	/// <summary>
	/// Starting at -120 lets the first timer check pass early: with AdmobTimer 60, Time.time 0 is
	/// already greater than -60.
	/// </summary>
	public static float adshowenAt=-120;
	/// <summary>
	/// Loop index for loadActions, kept as a field rather than a local.
	/// </summary>
	int k=0;

	public static string APP_ID ="com.timuzsolutions.freeball3d";
	private void Awake()
	{DontDestroyOnLoad(gameObject);
		print ("AWAke function called in gameconfigs");
		mee=this;
	}
	// Use this for initialization
	void Start () {
		if (LoadXML.ForMobile){
		FacebookAndroid.init(true);
				AdMobAndroid.init (LoadXML.ADMOB_ID);
				// Requests an interstitial up front so the first showAbMobAd has one to display.
				AdMobAndroid.requestInterstital(LoadXML.ADMOB_ID);
				AdMobAndroidManager.failedToReceiveAdEvent += failedToReceiveAdEvent;
				AdMobAndroidManager.interstitialDismissingScreenEvent+=interstitialDismissingScreenEvent;


				ChartboostAndroid.init(LoadXML.CHARTBOOST_ID, LoadXML.CHARTBOOST_ID2, true );
				ChartboostAndroid.cacheInterstitial( "splash-screen" );
		ChartboostAndroidManager.didCacheInterstitialEvent += didCacheInterstitialEvent;
		ChartboostAndroidManager.didFinishInterstitialEvent += didFinishInterstitialEvent;

		RateMeListener.OnRateClickedEvent += OnRateClicked;
		RateMeListener.OnRemindMeClickedEvent += OnRemindMeClicked;
		
		// TimeSpan(days, hours, minutes, seconds) here gives a one-second remind-me delay.
		RateMe.setRemindMeDelay(new TimeSpan(0,0,0,1));
		}

		// Defaults are written only when a key is missing, so saved progress is never overwritten;
		// NoAds is stored as the string "false"/"true" and compared as a string later.
		if(!PlayerPrefs.HasKey(gameEnum.NoAds))
					{
			PlayerPrefs.SetString(gameEnum.NoAds,"false");
					}
		if(!PlayerPrefs.HasKey(gameEnum.LevelsUnlocked))
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,1);
			print (" hash key  "+PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		}
		if(!PlayerPrefs.HasKey(gameEnum.Score))
					{
			PlayerPrefs.SetInt(gameEnum.Score,0);
					}
		if(!PlayerPrefs.HasKey("newgamename"))
					{
			PlayerPrefs.SetString("newgamename","somegame");
					}
		if(!PlayerPrefs.HasKey("oldgames"))
					{
			PlayerPrefs.SetString("oldgames","alloldgames");
					}

		if (LoadXML.ForMobile){
		AdMobAndroid.createBanner( AdMobAndroidAd.SmartBanner, AdMobAdPlacement.BottomRight );
		FlurryAndroid.onStartSession( "YOUR_FLURRY_API_KEY", true, true);
		}

		Application.LoadLevel("Menu");
	}

	void ResetAllPLayerPrefs(){
	}
	void UnlockAllPlayerPrefs(){
	}


void didCacheInterstitialEvent(string location)
{
	Debug.Log("didCacheInterstitialEvent: " + location);
}


void didFinishInterstitialEvent(string param)
{
	Debug.Log("didFinishInterstitialEvent: " + param);
}

/***************************FB PLugin ********************/
public static void resetAll(){
		rateClcikedOnce=false;
		mgClcikedOnce=false;
		FbClcikedOnce=false;
		buyProClcikedOnce=false;
		gamePromoClcikedOnce=false;
		gamePromoClcikedOnce2=false;
	}
			public static void postOnFacebook(){
				if(!FbClcikedOnce){
				FbClcikedOnce=true;
				facebookfunctionforpost();
				}
		}
			/// <summary>
			/// Login happens in steps: with no session it asks for read permission, then
			/// sessionOpenedEvent asks for publish permission, and reauthorizationSucceededEvent
			/// calls this method again, which now takes the posting branch. Each handler removes
			/// itself after it runs.
			/// </summary>
			public static void  facebookfunctionforpost(){
	isLoggedinOnFacebook = FacebookAndroid.isSessionValid();
				haspublishpermissions=FacebookAndroid.getSessionPermissions().Contains( "publish_actions" );
		if(!isLoggedinOnFacebook){
			FacebookAndroid.loginWithReadPermissions(new string[]{"email"});
			FacebookManager.sessionOpenedEvent +=sessionOpenedEvent;
		}else if(haspublishpermissions){
			Facebook.instance.postMessageWithLinkAndLinkToImage( "Play your favorite 3D Ball game ",""+"https://play.google.com/store/apps/details?id=com.timuzsolutions.freeball3d","Free Ball 3D","http://bribevia.com/mg/freeball3d/main.png", "Play the best 3D Ball game on android, perfom all sorts of crazy Ball game now!", completionHandler );
			// Share handlers are added after the post call; success sets sharedSuccess for other
			// code to read.
			FacebookManager.shareDialogSucceededEvent += shareDialogSucceededEvent;
				FacebookManager.shareDialogFailedEvent+= shareDialogFailedEvent;
		}
		else {
			FacebookAndroid.reauthorizeWithPublishPermissions( new string[] { "publish_actions" }, FacebookSessionDefaultAudience.Everyone );
			FacebookManager.reauthorizationSucceededEvent += reauthorizationSucceededEvent;
		}
			
						
			}
	public static void sessionOpenedEvent()
	{
		FacebookManager.sessionOpenedEvent-=sessionOpenedEvent;
		FacebookAndroid.reauthorizeWithPublishPermissions( new string[] { "publish_actions" }, FacebookSessionDefaultAudience.Everyone );
		FacebookManager.reauthorizationSucceededEvent += reauthorizationSucceededEvent;
	}
	

	public static void reauthorizationSucceededEvent()
	{		
		FacebookManager.reauthorizationSucceededEvent -= reauthorizationSucceededEvent;
		// Re-enters the posting flow now that publish permission has been granted.
		facebookfunctionforpost();
	}
	

	public static void shareDialogSucceededEvent( Dictionary<string,object> dict )
	{
		FacebookManager.shareDialogSucceededEvent -= shareDialogSucceededEvent;
		Debug.Log( "shareDialogSucceededEvent" );
		Utils.logObject( dict );
		sharedSuccess=true;
	}
	

	public static void shareDialogFailedEvent( P31Error error )
	{
		FacebookManager.shareDialogFailedEvent -= shareDialogFailedEvent;
		Debug.Log( "shareDialogFailedEvent" );
	}
	/// <summary>
	/// Callback for the post request: logs the error if there is one, otherwise the result object.
	/// </summary>
	public static void completionHandler( string error, object result )
	{
		
		if( error != null )
		{
			Debug.LogError( error );
		}
		else
		{
			Utils.logObject( result );
		}
	}
	/*********************************************************/
	
	public static void moreGames(){
			if(!mgClcikedOnce){
		WebViewTest.mee.myStart();
		mgClcikedOnce=true;
		}
	}
	
	public static void rateUs(){
		if(!rateClcikedOnce){
		Application.OpenURL("market://details?id=com.timuzsolutions.freeball3d");
			rateClcikedOnce=true;
		}
	}
	public static void buyPro(){
		if(!buyProClcikedOnce){
			Application.OpenURL("market://details?id=com.timuzsolutions.freeball3d");
			buyProClcikedOnce=true;
		
		}
	}
	public static void promoUs(){
		if(!promoteClickOnce){
			Application.OpenURL(LoadXML.imgLinkTo);
			promoteClickOnce=true;
		}
	}

	
	private void failedToReceiveAdEvent( string error )
	{
	}
	
	
	/// <summary>
	/// Records the dismiss time and clears AdMobReqDone so Update requests a new interstitial ten
	/// seconds later.
	/// </summary>
	private void interstitialDismissingScreenEvent()
	{
		delaytoAdMobReq=Time.time;
		AdMobReqDone=false;
		Debug.Log( "interstitialDismissingScreenEvent" );
	}
	
	/// <summary>
	/// Example with AdmobMaxReq 3: counts 0 to 3 show AdMob, so four AdMob ads, and the fifth
	/// passing call shows Chartboost. adshowenAt is updated only on the AdMob branch, so Chartboost
	/// calls are still gated by the last AdMob time.
	/// </summary>
	void showAbMobAd(){
		
		if(Time.time>(adshowenAt+LoadXML.AdmobTimer) && PlayerPrefs.GetString(gameEnum.NoAds)!="true"){
			if(adMobsCount>LoadXML.AdmobMaxReq)
			{
				ChartboostAndroid.showInterstitial( "splash-screen" );
				
			}
			else{
				adshowenAt=Time.time;
				AdMobAndroid.displayInterstital();
			}
			adMobsCount++;
			print ("adMobsCount"+adMobsCount);

		}
	}
	//RAte me
	
	void forRateCheck(){
		// The back key sets backClicked, then either closes the more-games web view if it is
		// showing or calls myStart2.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Debug.Log ("unity Clicked...onEscp");
			
			backClicked=true;
			if(WebViewTest.ismoreGamesShowing){
				Debug.Log ("unity Hidinggg clicked hidWebView");
				WebViewTest.mee.hidWebView();
			}else{
				Debug.Log ("unity EEEEEEEEEEEEEscape clicked");
				
				WebViewTest.mee.myStart2();
			}
			
		}
	}
	
	
	public static bool rated=false;
	/// <summary>
	/// Both rate-prompt buttons clear backClicked set by the back-key handler.
	/// </summary>
	public void OnRateClicked()
	{
		backClicked=false;
		Debug.Log("RateMePluginExample - Rate button clicked");
	}
	
	public void OnRemindMeClicked()
	{
		Debug.Log("Rate RemindMe button clicked backClicked"+backClicked);
		backClicked=false;
	}
	public static bool backClicked=false;
	
	/// <summary>
	/// Clears the one-shot flags whenever this object is disabled.
	/// </summary>
	void OnDisable() {
		resetAll();
	}
	public static bool AdMobReqDone=true;
	public static float delaytoAdMobReq=0;


	void Update() {
		//code for key press.....
		forRateCheck();
		
		
		// Example: dismissed at t=30, the new request goes out on the first frame after t=40, and
		// only once because AdMobReqDone is set again.
		if(Time.time>delaytoAdMobReq+10 && !AdMobReqDone){
				AdMobAndroid.requestInterstital(LoadXML.ADMOB_ID);
			AdMobReqDone=true;

		}
	}

	/// <summary>
	/// The parameter hides the actionn field. Non-mobile builds return before any plugin call;
	/// otherwise the banner is hidden for every action before dispatch.
	/// </summary>
	public void runActions(string actionn,int levelNo){
		if(!LoadXML.ForMobile){
				print ("runActions..You Don't Have Mobile..?");
				return;
				}
		print ("Unittyy Running ADActions"+actionn);
			AdMobAndroid.hideBanner(true);

		if(actionn==LoadXML.MENU_page)
		{
			//load MenuPlugins

			loadActions(LoadXML.MENUfs);
			FlurryAndroid.logEvent("Menu");
			if (Analytics.Instance)
			{
				Analytics.gua.sendEventHit("pages", "Menu", null, -1);
			}
		}
		else if(actionn==LoadXML.INGAME_page)
		{
			//load INGAMEPlugins

			loadActions(LoadXML.INGAMEfs);
			FlurryAndroid.logEvent("InGame "+levelNo);
			if (Analytics.Instance)
			{
				Analytics.gua.sendEventHit("pages", "InGame "+levelNo, null, -1);
			}
			
		}
		else if(actionn==LoadXML.LEVELCOMPLETE_page)
		{
			//load LEVELCOMPLTEPlugins

			loadActions(LoadXML.LEVELCOMPLETEfs);
			FlurryAndroid.logEvent("LevelComplete "+levelNo);
			if (Analytics.Instance)
			{
				Analytics.gua.sendEventHit("pages", "LevelComplete "+levelNo, null, -1);
			}
			
		}
		else if(actionn==LoadXML.LEVELFAIL_page)
		{
			//load LEVELFAILPlugins

			loadActions(LoadXML.LEVELFAILfs);
			FlurryAndroid.logEvent("LevelFail "+levelNo);
			if (Analytics.Instance)
			{
				Analytics.gua.sendEventHit("pages", "LevelFail "+levelNo, null, -1);
			}
			
		}else
		{
			// Names that are not one of the four pages only log an event: Flurry gets the action
			// and level, analytics gets the action alone.
			FlurryAndroid.logEvent("Action_"+actionn+"_"+levelNo);
			if (Analytics.Instance)
			{
				Analytics.gua.sendEventHit("Action ", actionn, null, -1);
			}

		}
	
	}
	
	/// <summary>
	/// Runs each named action in list order; names that match no ACTION_ constant are skipped.
	/// Chartboost runs only after Menu1.showedtimes is above 2 and NoAds is not "true".
	/// </summary>
	void loadActions(List<string> allActions){
		for(k=0;k<allActions.Count;k++){
			actionn=allActions[k];
			Debug.Log("unity Run Action****************"+actionn);
		
			if(actionn==LoadXML.ACTION_Admob){
				showAbMobAd();
			}else if(actionn==LoadXML.ACTION_Chart){
				if(Menu1.showedtimes>2 && PlayerPrefs.GetString(gameEnum.NoAds)!="true")
				{
				ChartboostAndroid.showInterstitial( "splash-screen" );
				}
			}else if(actionn==LoadXML.ACTION_Rate){
				RateMe.askToRate(APP_ID, "Congratulationsss..", "Please Rate AeroPlane Parking 3D", "Rate", null, "Cancle");
			}else if(actionn==LoadXML.ACTION_Promo){
				print ("can load Promo Img");
				
				// Spawns the PromoSet prefab from a Resources folder at its stored position.
				Instantiate(Resources.Load("PromoSet"));
			}
		}
	}
}
