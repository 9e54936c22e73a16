/*
 * Runs the level-complete screen. Start clears camera-view and save-point flags, finds each
 * GUITexture by name, sizes it for the screen and slides it into place with staggered iTween
 * moves. It also adds the level score to the running total, submits that total to the leaderboard
 * half a second later and unlocks the achievement for the level just finished. It then advances
 * the static Levelinc to the next level and raises the stored LevelsUnlocked count if needed.
 * Update sends each left click to on-screen button tests and a physics raycast, and OnGUI draws
 * the coin and score labels once the wait coroutine enables them after two seconds.
 */
using UnityEngine;
using System.Collections;

public class Levelcom : MonoBehaviour
{
	
	GUITexture Lcombg;
	GUITexture Lcombg1;
	public GUIStyle guiStyle;
	GUITexture lBoard;
	GUITexture google;
	GUITexture achivements;
	GUITexture playBtn;
	GUITexture mGamesBtn;
	public GameObject mgamess;
	GUITexture ShareonFB;
	GUITexture LCscore;
	GUITexture LCtotalscore;
	
	GUITexture replaybtn;
	GUITexture Homebtn;
	GUITexture Stars;
	GUITexture sqbox;
	GUITexture starbox;
	GUITexture title;
	GUITexture SmallBG;    
	GUITexture scoretext;
	GUITexture coinstext;
	GUITexture coins;
	GUITexture totalcoin;
	GUITexture LCtitle2;
	
	GUITexture shadow1;
	GUITexture shadow2;
	GUITexture facebookshare;
	GUITexture googleshare;
	public string NextLevel;
	int increment;
	public static string nextLevel;
	Color myColor;
	Camera cam;
	public static bool fromLevelComplete;
	public Color selectedOverColor;
	public static int nextlevel;
	public int unlocklevel;
	bool hidegui;
	
	
	/// <summary>
	/// Viewport positions from 0 to 1 across and up the screen, used as iTween targets; z sets
	/// which GUITexture draws over another.
	/// </summary>
	Vector3 smallbgPos= new Vector3(0.15f,0.13f,1);
	Vector3 titlePos = new Vector3(0.42f,0.88f,3);
	Vector3 LCtitle2Pos = new Vector3(0.7f,0.83f,2);
	Vector3 shadowPos1 = new Vector3(0.4f,0.72f,2);
	Vector3 shadowPos2 = new Vector3(0.36f,0.68f,2);
	Vector3 playPos= new Vector3(0.12f,0.031f,1);
	Vector3 homePos= new Vector3(0.8f,0.16f,2);
	Vector3 moregPos = new Vector3(0.785f,0.02f,2);
	Vector3 _lBoardpos= new Vector3(0.02f,0.84f,3);
	Vector3 _achivementspos= new Vector3(0.11f,0.84f,3);
	Vector3 _googlepos= new Vector3(0.07f,0.03f,4);
	Vector3 coinspos= new Vector3(0.35f,0.44f,4);
	Vector3 Tcoinspos= new Vector3(0.35f,0.35f,4);
	Vector3 scorepos= new Vector3(0.35f,0.35f,4);
	Vector3 facebooksharepos= new Vector3(0.42f,0.05f,4);
	/// <summary>
	/// Number of the level just finished. Being static, it keeps its value across scene loads, and
	/// Start reads it before incrementing it to the next level.
	/// </summary>
	public static int Levelinc = 1;
	
	void Start ()
	{
		cam=GameObject.Find("Camera").GetComponent<Camera>();
		print(" in lc start1 :" + PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		// The font scales with screen height, so an 800-pixel-tall screen gives size 20.
		guiStyle.fontSize=Screen.height/40;
		BallUserControl.viewcam1=false;
		BallUserControl.viewcam2=false;
		BallUserControl.viewcam3=false;
		BallUserControl.viewcam4=false;
		BallUserControl.viewcam5=false;
		BallUserControl.camview1=false;
		savepoints.savepoint1=false;
		savepoints.savepoint2=false;
		savepoints.noSavePoints=false;
		myColor.a=0;
		Lcombg=GameObject.Find("lcombg").guiTexture;
		// The background inset is set to cover the whole screen.
		Lcombg.pixelInset=new Rect(0,0,Screen.width,Screen.height);
		
		SmallBG=GameObject.Find("smallbg").guiTexture;
		// Passes the texture's authored size and a 1280x480 reference to
		// guiControl.buttoncalculations. The next line then divides Screen.width by
		// guiControl.InverseScale and zval, so both width and height follow screen width and keep
		// their proportions.
		guiControl.buttoncalculations(SmallBG.gameObject.guiTexture.pixelInset.width,SmallBG.gameObject.guiTexture.pixelInset.height,1280f,480f);
		SmallBG.pixelInset=new Rect(0,0,Screen.width/guiControl.InverseScale,Screen.width/guiControl.zval);
		
		LCtitle2=GameObject.Find("LCtitle2").guiTexture;
		guiControl.buttoncalculations(LCtitle2.gameObject.guiTexture.pixelInset.width,LCtitle2.gameObject.guiTexture.pixelInset.height,1280f,480f);
		LCtitle2.pixelInset=new Rect(0,0,Screen.width/guiControl.InverseScale,Screen.width/guiControl.zval);
		
		playBtn=GameObject.Find("playbutton").guiTexture;
		guiControl.buttoncalculations(playBtn.gameObject.guiTexture.pixelInset.width,playBtn.gameObject.guiTexture.pixelInset.height,1280f,480f);
		playBtn.pixelInset=new Rect(0,0,Screen.width/guiControl.InverseScale,Screen.width/guiControl.zval);	
		
		mGamesBtn=GameObject.Find("Moregames").guiTexture;
		guiControl.buttoncalculations(mGamesBtn.gameObject.guiTexture.pixelInset.width,mGamesBtn.gameObject.guiTexture.pixelInset.height,1280f,480f);
		mGamesBtn.pixelInset=new Rect(0,0,Screen.width/guiControl.InverseScale,Screen.width/guiControl.zval);	
		
		lBoard=GameObject.Find("LBoard").guiTexture;
		
		guiControl.buttoncalculations(lBoard.gameObject.guiTexture.pixelInset.width,lBoard.gameObject.guiTexture.pixelInset.height,1280f,480f);
		lBoard.pixelInset=new Rect(0,0,Screen.width/guiControl.InverseScale,Screen.width/guiControl.zval);
		
		achivements=GameObject.Find("Achivements").guiTexture;
		
		guiControl.buttoncalculations(achivements.gameObject.guiTexture.pixelInset.width,achivements.gameObject.guiTexture.pixelInset.height,1280f,480f);
		achivements.pixelInset=new Rect(0,0,Screen.width/guiControl.InverseScale,Screen.width/guiControl.zval);
		
		ShareonFB=GameObject.Find("ShareonFB").guiTexture;
		guiControl.buttoncalculations(ShareonFB.gameObject.guiTexture.pixelInset.width,ShareonFB.gameObject.guiTexture.pixelInset.height,1280,480);
		ShareonFB.pixelInset=new Rect(0,0,Screen.width/guiControl.InverseScale,Screen.width/guiControl.zval);
	   
		
		// Only y is given here, so SmallBG keeps its x. The other moves use delays from 0 to 0.8
		// seconds, so items arrive one after another.
		iTween.MoveTo(SmallBG.gameObject,iTween.Hash("y",smallbgPos.y,"time",1,"delay",0));
		
		iTween.FadeTo(LCtitle2.gameObject,iTween.Hash("alpha",1,"time",1,"delay",0.5));
		iTween.MoveTo(LCtitle2.gameObject,iTween.Hash("x",LCtitle2Pos.x,"y",LCtitle2Pos.y,"z",LCtitle2Pos.z,"time",1,"delay",0.5));
		
		iTween.MoveTo(playBtn.gameObject,iTween.Hash("x",playPos.x,"y",playPos.y,"z",playPos.z,"time",0.5,"delay",0.5));
		
		iTween.MoveTo(mGamesBtn.gameObject,iTween.Hash("x",moregPos.x,"y",moregPos.y,"z",moregPos.z,"time",0.5,"delay",0.6));
		
		// mgamess is a scene object rather than a GUITexture, so this moves it to a world x
		// position.
		iTween.MoveTo(mgamess.gameObject,iTween.Hash("x",-3.48f,"time",0.5,"delay",0.6));
		
		iTween.MoveTo(lBoard.gameObject,iTween.Hash("x",_lBoardpos.x,"y",_lBoardpos.y,"z",_lBoardpos.z,"time",0.5,"delay",0.7));
		
		// When this move ends, iTween calls ShakeComplete on this object, and that method does
		// nothing.
		iTween.MoveTo(achivements.gameObject,iTween.Hash("x",_achivementspos.x,"y",_achivementspos.y,"z",_achivementspos.z,"time",0.5,"delay",0.8,"onComplete","ShakeComplete","onCompleteTarget",this.gameObject));
		
		iTween.MoveTo(ShareonFB.gameObject,iTween.Hash("y",facebooksharepos.y,"time",0.5,"delay",0));
		// The coroutine runs alongside the rest of Start, so the labels appear two seconds after
		// the screen opens.
		StartCoroutine(wait());
		// totScore is static and keeps growing level after level. delaySubmit sends the updated
		// total to the leaderboard 0.5 seconds later.
		BallUserControl.totScore+=BallUserControl.score;
		print(BallUserControl.totScore + "BallUserControl.totScore" + BallUserControl.score);
		Invoke("delaySubmit",0.5f);
		// Only levels 1 to 10 have an achievement, and a higher Levelinc unlocks nothing.
		if(Levelinc == 1)
		{
			PlayGameServices.unlockAchievement (GSConfig.ACH_1,true);
		}
		else if(Levelinc == 2)
		{
			PlayGameServices.unlockAchievement (GSConfig.ACH_2,true);
		}
		else if(Levelinc == 3)
		{
			PlayGameServices.unlockAchievement (GSConfig.ACH_3,true);
		}
		else if(Levelinc == 4)
		{
			PlayGameServices.unlockAchievement (GSConfig.ACH_4,true);
		}
		else if(Levelinc == 5)
		{
			PlayGameServices.unlockAchievement (GSConfig.ACH_5,true);
		}
		else if(Levelinc == 6)
		{
			PlayGameServices.unlockAchievement (GSConfig.ACH_6,true);
		}
		else if(Levelinc == 7)
		{
			PlayGameServices.unlockAchievement (GSConfig.ACH_7,true);
		}
		else if(Levelinc == 8)
		{
			PlayGameServices.unlockAchievement (GSConfig.ACH_8,true);
		}
		else if(Levelinc == 9)
		{
			PlayGameServices.unlockAchievement (GSConfig.ACH_9,true);
		}
		else if(Levelinc == 10)
		{
			PlayGameServices.unlockAchievement (GSConfig.ACH_10,true);
		}
		// For example, finishing level 3 leaves Levelinc at 4 and NextLevel at "Level4".
		Levelinc++;
		
		NextLevel="Level"+Levelinc;
		
		print(Levelinc+" in comp  "+ PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		// The stored count only ever rises. If the stored value is 6 and Levelinc is 4 after a
		// replay, it stays 6. An equal value is written again unchanged.
		if(Levelinc >= PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,Levelinc);
			print(" setting lvl num  :" + PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		}
	}
	
	void delaySubmit()
	{
		PlayGameServices.submitScore (GSConfig.LeaderboardId,BallUserControl.totScore);
	}
	void ShakeComplete()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Clicks are ignored while the more-games view is showing.
		if(Input.GetMouseButtonDown(0) && !WebViewTest.ismoreGamesShowing)
		{
			// Buttons are hit-tested against their screen rectangles, and the raycast separately
			// checks for a clicked 3D collider.
			loadonclick(Input.mousePosition);
			Ray ray = cam.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray,out hit))
			{
				Debug.Log("hit__"+hit.collider.name);
				
				// The collider's name must match exactly to start the purchase.
				if(hit.collider.name=="UnlockALlLevels") { 
					GoogleIAB.purchaseProduct("com.calvivia.freeball3d.unlockalllevels", "payload that gets stored and returned");
				}
			}
			
		}	
	}
	void loadonclick(Vector2 position)
	{
		// Play leaves this screen by loading the scene named Loading.
		if(playBtn.GetScreenRect().Contains(position) && !WebViewTest.ismoreGamesShowing)
		{
			print(" a lvl completed :: "+ Levelinc);
			Application.LoadLevel("Loading");
		}
		if(lBoard.GetScreenRect().Contains(position))
		{
			// If the player is not signed in, the first tap only starts sign-in, and a later tap
			// shows the leaderboard. The achievements button below works the same way.
			if(!PlayGameServices.isSignedIn())
			{
				PlayGameServices.authenticate();
			}
			else
			{
				PlayGameServices.showLeaderboard (GSConfig.LeaderboardId);
			}
		}
		
		if(achivements.GetScreenRect().Contains(position))
		{
			if(!PlayGameServices.isSignedIn())
			{
				PlayGameServices.authenticate();
			}
			else
			{
				PlayGameServices.showAchievements ();
			}
		}
		
		// Tapping the share button posts through gameConfigs.postOnFacebook.
		if(ShareonFB.GetScreenRect().Contains(position))
		{
			gameConfigs.postOnFacebook();
			
		}
	}
	void OnGUI()
	{
		// hidegui starts false, so no labels draw until wait sets it to true.
		if(hidegui)
		{
			// Labels sit at 62.5 percent of the width. On a 480-pixel-tall screen their y values
			// are about 211, 259 and 310 pixels from the top, which stacks total coins, found
			// coins and score downward.
			GUI.Label(new Rect(Screen.width/1.6f,Screen.height/2.28f,1000,1000),GameManager.totalCoin.ToString(),guiStyle);
			GUI.Label(new Rect(Screen.width/1.6f,Screen.height/1.85f,1000,1000),GameManager.foundCoin.ToString(),guiStyle);
			
			GUI.Label(new Rect(Screen.width/1.6f,Screen.height/1.55f,1000,1000),BallUserControl.score.ToString(),guiStyle);
		}
	}
	
	IEnumerator wait()
	{
		GUI.contentColor=Color.white;
		yield return new WaitForSeconds(2);
		hidegui=true;
		
		if(gameConfigs.mee)
		{
			// Start has already incremented Levelinc, so Levelinc-1 is the level just completed.
			// The call is skipped when gameConfigs.mee is null.
			gameConfigs.mee.runActions(LoadXML.LEVELCOMPLETE_page,Levelinc-1);
		}
  
	}
	
}
