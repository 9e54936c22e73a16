/*
 * Builds a store screen from GUI textures found by name in the scene, sizes each one from the
 * screen width, and slides them into place with timed iTween moves. Start also hides each buy
 * badge whose item PlayerPrefs already records as bought. Update turns each left click into a hit
 * test. The home texture loads the menu. The two store textures start a purchase only while their
 * badge still shows and no purchase has been started since the scene loaded.
 */
using UnityEngine;

public class Store : MonoBehaviour {

	GUITexture StoreBg;
	GUITexture Stitle;
	GUITexture alllevels;
	GUITexture alltrucks;
	GUITexture noads;
	GUITexture backbutton;
	GUITexture dummybg;
	
	GUITexture buybutton;
	GUITexture buybutton1;
	GUITexture shadow1;
	
	GUITexture lockTex1;
	GUITexture lockTex3;
	GUITexture mgames;
	public GameObject mgamess;

	int nextlevel;
	/// <summary>
	/// Set by the first purchase request and never cleared in this class, so each load of this
	/// scene sends at most one request.
	/// </summary>
	bool onTimeclick;
	bool mgamesclicked;
	
	/// <summary>
	/// These targets are fractions of the screen, as GUITexture positions are, and only the axes
	/// passed to each MoveTo are used, so the title moves only in y.
	/// </summary>
	Vector3 alllevelsPos=new Vector3(0.5f,0.06f,1);
	Vector3 noadsPos=new Vector3(0.2f,0.07f,1);
	Vector3 titlepos=new Vector3(0.39f,0.8f,1);
	Vector3 shadowPos1=new Vector3(0.4f,0.66f,1);
	Vector3 homepos=new Vector3(0.07f,0.03f,1);
	Vector3 Mgamespos = new Vector3(0.79f,0.03f,1);
	
	/// <summary>
	/// A z of 4 draws the buy badges above the textures placed at z 1 or 2.
	/// </summary>
	Vector3 buybuttonPos=new Vector3(0.28f,0.04f,4);
	Vector3 buybutton1Pos=new Vector3(0.58f,0.04f,4);
	
	Vector3 backbuttonPos=new Vector3(0.85f,0.019f,2);
	

	void Start () {
		onTimeclick=false;
		StoreBg=GameObject.Find("StoreBG").guiTexture;
		// The background is sized in pixels to fill the whole screen.
		StoreBg.pixelInset=new Rect(0,0,Screen.width,Screen.height);
		
		alllevels=GameObject.Find("Alllevels").guiTexture;
		// InverseScale and zval are read right after the call made with this texture's size and
		// 1280 by 480. Both the width and the height are Screen.width divided by one of them, so
		// with Screen.width 1280 and InverseScale 4 the width is 320.
		guiControl.buttoncalculations(alllevels.gameObject.guiTexture.pixelInset.width,alllevels.gameObject.guiTexture.pixelInset.height,1280,480);
		alllevels.pixelInset = new Rect(0,0,Screen.width/guiControl.InverseScale,Screen.width/guiControl.zval);
		
		noads=GameObject.Find("Noads").guiTexture;
		guiControl.buttoncalculations(noads.gameObject.guiTexture.pixelInset.width,noads.gameObject.guiTexture.pixelInset.height,1280,480);
		noads.pixelInset = new Rect(0,0,Screen.width/guiControl.InverseScale,Screen.width/guiControl.zval);
		
		backbutton=GameObject.Find("home").guiTexture;
		guiControl.buttoncalculations(backbutton.gameObject.guiTexture.pixelInset.width,backbutton.gameObject.guiTexture.pixelInset.height,1280,480);
		backbutton.pixelInset = new Rect(0,0,Screen.width/guiControl.InverseScale,Screen.width/guiControl.zval);
		
		mgames=GameObject.Find("MGames").guiTexture;
		guiControl.buttoncalculations(mgames.gameObject.guiTexture.pixelInset.width,mgames.gameObject.guiTexture.pixelInset.height,1280,480);
		mgames.pixelInset = new Rect(0,0,Screen.width/guiControl.InverseScale,Screen.width/guiControl.zval);
		
		Stitle=GameObject.Find("Stitle").guiTexture;
		guiControl.buttoncalculations(Stitle.gameObject.guiTexture.pixelInset.width,Stitle.gameObject.guiTexture.pixelInset.height,1280,480);
		Stitle.pixelInset = new Rect(0,0,Screen.width/guiControl.InverseScale,Screen.width/guiControl.zval);

		// The store buttons move at once, the title, home and more-games textures after 0.5 s, and
		// the badges after 1 s.
		iTween.MoveTo(noads.gameObject, iTween.Hash("x", noadsPos.x,"time", 1, "delay", 0));
		iTween.MoveTo(alllevels.gameObject, iTween.Hash("x", alllevelsPos.x,"time", 1, "delay", 0));
		
		iTween.MoveTo(Stitle.gameObject, iTween.Hash("y", titlepos.y,"time", 1, "delay", 0.5));
		iTween.MoveTo(backbutton.gameObject, iTween.Hash("x", homepos.x,"time", 1, "delay", 0.5));
	    iTween.MoveTo(mgames.gameObject, iTween.Hash("x", Mgamespos.x,"time", 1, "delay", 0.5));
		
		lockTex1=GameObject.Find("Buy").guiTexture;
		guiControl.buttoncalculations(lockTex1.gameObject.guiTexture.pixelInset.width,lockTex1.gameObject.guiTexture.pixelInset.height,1280,480);
		lockTex1.pixelInset = new Rect(0,0,Screen.width/guiControl.InverseScale,Screen.width/guiControl.zval);
		
		lockTex3=GameObject.Find("Buy1").guiTexture;
		guiControl.buttoncalculations(lockTex3.gameObject.guiTexture.pixelInset.width,lockTex3.gameObject.guiTexture.pixelInset.height,1280,480);
		lockTex3.pixelInset = new Rect(0,0,Screen.width/guiControl.InverseScale,Screen.width/guiControl.zval);
		// This runs before the badges are tweened, so a hidden badge is still moved but never
		// seen.
		checkLocks();
		
		iTween.MoveTo(lockTex1.gameObject, iTween.Hash("x", buybuttonPos.x,"y",buybuttonPos.y,"z",buybuttonPos.z,"time", 1, "delay", 1));
		iTween.MoveTo(lockTex3.gameObject, iTween.Hash("x", buybutton1Pos.x,"y",buybutton1Pos.y,"z",buybutton1Pos.z,"time", 1, "delay", 1));
		iTween.MoveTo(mgamess.gameObject,iTween.Hash("x",-3f,"time",0.8,"delay",0.5));
	}
	

	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			// Clicks are ignored while the more-games view is showing.
			if(!WebViewTest.ismoreGamesShowing)
				MovementControl(Input.mousePosition);
		}
	}

	void MovementControl(Vector2 position)
	{
		// Once LoadLevel is requested, the checks below still run in the same call.
		if(backbutton.GetScreenRect().Contains(position) && !WebViewTest.ismoreGamesShowing)
		{
			Application.LoadLevel("Menu");
		}
		// The Buy badge must still be active, so an item already recorded as bought is not
		// requested again here.
		if(noads.GetScreenRect().Contains(position) && !onTimeclick && lockTex1.gameObject.activeInHierarchy==true)
		{
			GoogleIAB.purchaseProduct("com.calvivia.freeball3d.noads", "payload that gets stored and returned");
			onTimeclick=true;
		}
		
		if(alllevels.GetScreenRect().Contains(position) && !onTimeclick && lockTex3.gameObject.activeInHierarchy==true)
		{
			GoogleIAB.purchaseProduct("com.calvivia.freeball3d.unlockalllevels", "payload that gets stored and returned");
			onTimeclick=true;
			Debug.Log("inapp store");
		}
	}

	void checkLocks () {
		// NoAds is the string "true" once bought; any other value, or none, leaves the badge shown.
		// All levels bought is the int 15 under LevelsUnlocked, which holds one value a key.
		if(PlayerPrefs.GetString(gameEnum.NoAds) == "true") {
			if (lockTex1)
			lockTex1.gameObject.SetActive(false);
		}
		// Any other count, including one above 15, leaves the Buy1 badge shown.
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)==15)
		{
			if (lockTex3)
			lockTex3.gameObject.SetActive(false);
		}
	}

}
