/*
 * Builds and runs a level-selection carousel made of GUITextures. Start finds each scene object by
 * name, sizes it from the screen width and hides the seventeen lock icons. It then sets starting
 * alphas on the thumbnails, slides the home, more-games and title elements in with iTween, calls
 * LevelMove, and clears static checkpoint and camera flags held by other classes. Update passes
 * held mouse input to MovementControl, runs Swipe while sw is set and calls LevelSelMove every
 * frame. It sets sw again once a thumbnail sits exactly at Pos1_Level.x. The Pos and Scale fields
 * come in seventeen numbered pairs, and the public static fields keep their values across scene
 * loads.
 */
using UnityEngine;

public partial class TruckSelectionGUI : MonoBehaviour {
	private GUITexture BG_TruckSelection;
	private GUITexture Ttl_SelectTruck; 
	private GUITexture Btn_Home;
	
	private GUITexture LevelSelectionObj;
	
	private GUITexture Ttl_SelectLevel;
	private GUITexture Level_1;
	private GUITexture Level_2;
	private GUITexture Level_3;
	private GUITexture Level_4;
	private GUITexture Level_5;
	private GUITexture Level_6;
	private GUITexture Level_7;
	private GUITexture Level_8;
	private GUITexture Level_9;
	private GUITexture Level_10;
	private GUITexture Level_11;
	private GUITexture Level_12;
	private GUITexture Level_13;
	private GUITexture Level_14;
	private GUITexture Level_15;
	private GUITexture Level_16;
	private GUITexture Level_17;
	private GUITexture Lock1;
	private GUITexture Lock2;
	private GUITexture Lock3;
	private GUITexture Lock4;
	private GUITexture Lock5;
	private GUITexture Lock6;
	private GUITexture Lock7;
	private GUITexture Lock8;
	private GUITexture Lock9;
	private GUITexture Lock10;
	private GUITexture Lock11;
	private GUITexture Lock12;
	private GUITexture Lock13;
	private GUITexture Lock14;
	private GUITexture Lock15;
	private GUITexture Lock16;
	private GUITexture Lock17;
	private bool IsFireTruckSelection;
	/// <summary>
	/// Start sets this true, and only while it is true can Update re-arm sw.
	/// </summary>
	private bool IsLevelSelection;
	/// <summary>
	/// These points lie outside the 0 to 1 viewport range that GUITexture positions use: x -0.5 is
	/// left of the screen, x 1.5 is right of it and y -0.5 is below it.
	/// </summary>
	private Vector3 ExitPos_Left = new Vector3(-0.5f,0.35f,0f);
	private Vector3 ExitPos_Right = new Vector3(1.5f,0.35f,-1f);
	private Vector3 ExitPos_Down = new Vector3(0.2f,-0.5f,-1f);
	
	private Vector3 PosIn_Ttl_SelTruck = new Vector3(0.32f,0.8f,0f);
	
	/// <summary>
	/// Slot positions for the carousel. The z value sets draw order among GUITextures, so the front
	/// slot at z 6 draws over its neighbours, which step down to 1 on each side.
	/// </summary>
	private Vector3 Pos1_Level = new Vector3(0.392f,0.15f,6f);
	/// <summary>
	/// The right-hand slots step outward from the front card at 0.392 to 0.57, 0.695, 0.785 and
	/// 0.84. The gap shrinks from 0.178 to 0.055 as the cards recede, and z drops from 5 to 2.
	/// </summary>
	private Vector3 Pos2_Level = new Vector3(0.57f,0.15f,5f);
	private Vector3 Pos3_Level = new Vector3(0.695f,0.15f,4f);
	private Vector3 Pos4_Level = new Vector3(0.785f,0.15f,3f);
	private Vector3 Pos5_Level = new Vector3(0.84f,0.15f,2f);
	/// <summary>
	/// Slots 6 to 13 share one point, x 0.39 at z 1, just behind the front slot, so any cards
	/// placed there stack on one another under the front card.
	/// </summary>
	private Vector3 Pos6_Level = new Vector3(0.39f,0.15f,1f);
	private Vector3 Pos7_Level = new Vector3(0.39f,0.15f,1f);
	private Vector3 Pos8_Level = new Vector3(0.39f,0.15f,1f);
	private Vector3 Pos9_Level = new Vector3(0.39f,0.15f,1f);
	private Vector3 Pos10_Level =new Vector3(0.39f,0.15f,1f);
	private Vector3 Pos11_Level = new Vector3(0.39f,0.15f,1f);
	private Vector3 Pos12_Level = new Vector3(0.39f,0.15f,1f);
	private Vector3 Pos13_Level = new Vector3(0.39f,0.15f,1f);
	/// <summary>
	/// The left-hand slots mirror the right, from slot 14 at -0.06 (z 2) up to slot 17 at 0.215 (z
	/// 5). 0.392 minus 0.215 is 0.177, close to the 0.178 step out to slot 2.
	/// </summary>
	private Vector3 Pos14_Level =new Vector3(-0.06f,0.15f,2f);
	
	private Vector3 Pos15_Level = new Vector3(0.0f,0.15f,3f);
	private Vector3 Pos16_Level = new Vector3(0.09f,0.15f,4f);
	private Vector3 Pos17_Level = new Vector3(0.215f,0.15f,5f);

	/// <summary>
	/// Each Scale entry pairs with the slot of the same number. The front slot has zero offsets,
	/// and the offsets grow more negative to -0.18 and -0.48 by slot 5, then hold through slot 14.
	/// In 15 to 17 they shrink back, repeating the values of slots 4, 3 and 2.
	/// </summary>
	private Vector3 Scale1_Level = new Vector3(0.0f,0.0f,5f);
	private Vector3 Scale2_Level =  new Vector3(-0.07f,-0.15f,4f);
	private Vector3 Scale3_Level = new Vector3(-0.12f,-0.3f,3f);
	private Vector3 Scale4_Level = new Vector3(-0.16f,-0.4f,2f);
	private Vector3 Scale5_Level = new Vector3(-0.18f,-0.48f,1f);
	private Vector3 Scale6_Level = new Vector3(-0.18f,-0.48f,1f);
	private Vector3 Scale7_Level = new Vector3(-0.18f,-0.48f,1f);
	private Vector3 Scale8_Level = new Vector3(-0.18f,-0.48f,1f);
	private Vector3 Scale9_Level = new Vector3(-0.18f,-0.48f,1f);
	private Vector3 Scale10_Level =new Vector3(-0.18f,-0.48f,1f);
	private Vector3 Scale11_Level = new Vector3(-0.18f,-0.48f,1f);
	private Vector3 Scale12_Level = new Vector3(-0.18f,-0.48f,1f);
	private Vector3 Scale13_Level = new Vector3(-0.18f,-0.48f,1f);
	private Vector3 Scale14_Level =new Vector3(-0.18f,-0.48f,1f);
	
	private Vector3 Scale15_Level = new Vector3(-0.16f,-0.4f,2f);
	private Vector3 Scale16_Level = new Vector3(-0.12f,-0.3f,3f);
	private Vector3 Scale17_Level = new Vector3(-0.07f,-0.15f,4f);
	private Vector3 PosIn_Ttl_SelLevel = new Vector3(0.29f,0.85f,0f);
	
	/// <summary>
	/// Start reads ydashval and zval as divisors of Screen.width, so they must be nonzero there.
	/// Float division by zero gives infinity rather than an exception, which would produce an
	/// infinite rect.
	/// </summary>
	float xval;
	float xdashval;
	float ydashval;
	float zval;
	
	public GameObject Cube123;
	
	public bool Is1;
	public bool Is2;        
	bool IsSelTruckMoveRight;
	bool IsSelTruckMoveLeft;
	
	
	bool IsSelLevelMoveRight;
	bool IsSelLevelMoveLeft;
	/// <summary>
	/// These statics belong to the type, not to one instance, so they keep their values when scenes
	/// load or this object is destroyed. The initial 1 of currentlevel is applied once, not on each
	/// Start.
	/// </summary>
	public static bool IsFireTruck1;
	public static bool IsFireTruck2;
	public static bool IsFireTruck3;
	public static string SelectedFireTruck;
	public static string SelPlayerpos;
	public static int FireTruckValue;
	public static int currentlevel = 1;
	
	GUITexture  moregamebtn;
	/// <summary>
	/// The tweens in Start use only the x of Homebtnpos and moregamebtnPos and the y of stitlePos,
	/// so the other components have no effect here.
	/// </summary>
	Vector3 Homebtnpos = new Vector3(0.02f,0.04f,2f);
	Vector3 moregamebtnPos = new Vector3(0.85f,0.01f,2f);
	Vector3 stitlePos = new Vector3(0.35f,0.85f,6f);
	/// <summary>
	/// mgamess is assigned in the Unity editor. If it is left empty, Start throws at the tween that
	/// moves it, and the thumbnail setup after that never runs.
	/// </summary>
	public GameObject mgamess;
	 GUITexture Homebtn;
	 GUITexture  Stitle;
	/// <summary>
	/// Each GameObject.Find here must match a scene object's name exactly. A missing object returns
	/// null, the following .guiTexture access throws, and the rest of Start is abandoned.
	/// </summary>
	void Start(){
		// sw starts true here as well as in its field initializer, so Swipe can run before any
		// card has reached the front slot.
		sw =true;
		IsLevelSelection=true;
		
		// Each lock is cached before it is deactivated, because GameObject.Find does not return
		// inactive objects and could not find the lock again by name once it is hidden.
		Lock1=GameObject.Find ("Lock1").guiTexture;
		Lock1.gameObject.SetActive(false);
		Lock2=GameObject.Find ("Lock2").guiTexture;
		Lock2.gameObject.SetActive(false);
		Lock3=GameObject.Find ("Lock3").guiTexture;
		Lock3.gameObject.SetActive(false);
		Lock4=GameObject.Find ("Lock4").guiTexture;
		Lock4.gameObject.SetActive(false);
		Lock5=GameObject.Find ("Lock5").guiTexture;
		Lock5.gameObject.SetActive(false);
		
		Lock6=GameObject.Find ("Lock6").guiTexture;
		Lock6.gameObject.SetActive(false);
		Lock7=GameObject.Find ("Lock7").guiTexture;
		Lock7.gameObject.SetActive(false);
		Lock8=GameObject.Find ("Lock8").guiTexture;
		Lock8.gameObject.SetActive(false);
		Lock9=GameObject.Find ("Lock9").guiTexture;
		Lock9.gameObject.SetActive(false);
		
	    Lock10=GameObject.Find ("Lock10").guiTexture;
		Lock10.gameObject.SetActive(false);
		Lock11=GameObject.Find ("Lock11").guiTexture;
		Lock11.gameObject.SetActive(false);
		Lock12=GameObject.Find ("Lock12").guiTexture;
		Lock12.gameObject.SetActive(false);
		Lock13=GameObject.Find ("Lock13").guiTexture;
		Lock13.gameObject.SetActive(false);
		Lock14=GameObject.Find ("Lock14").guiTexture;
		Lock14.gameObject.SetActive(false);
		
		Lock15=GameObject.Find ("Lock15").guiTexture;
		Lock15.gameObject.SetActive(false);
		Lock16=GameObject.Find ("Lock16").guiTexture;
		Lock16.gameObject.SetActive(false);
		Lock17=GameObject.Find ("Lock17").guiTexture;
		Lock17.gameObject.SetActive(false);
		// The background is stretched to the full pixel size of the screen, with its inset
		// starting at the bottom-left corner.
		BG_TruckSelection = GameObject.Find ("bg").guiTexture;
		BG_TruckSelection.pixelInset = new Rect(0,0,Screen.width,Screen.height);	
		
		LevelSelectionObj = GameObject.Find ("LevelSelectionObj").guiTexture;
		// Every sizing call in Start passes the same 1280 and 480, so all elements scale from one
		// base.
		buttoncalculations (LevelSelectionObj.gameObject.guiTexture.pixelInset.width,LevelSelectionObj.gameObject.guiTexture.pixelInset.height,1280,480);
		// Both width and height divide Screen.width, using whatever ydashval and zval hold after
		// the call above, so the rect keeps its proportions whatever the screen height. With
		// Screen.width 1280, ydashval 4 and zval 8, it would be 320 by 160 pixels.
		LevelSelectionObj.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		
		moregamebtn = GameObject.Find ("MGames").guiTexture;
		// These buttons call guiControl.buttoncalculations and read guiControl.InverseScale and
		// guiControl.zval, not this class's ydashval and zval. Each call must stay paired with
		// reads from the same class.
		guiControl.buttoncalculations (moregamebtn.gameObject.guiTexture.pixelInset.width,moregamebtn.gameObject.guiTexture.pixelInset.height,1280,480);
		moregamebtn.pixelInset = new Rect(0,0,Screen.width/guiControl.InverseScale,Screen.width/guiControl.zval);


		Homebtn = GameObject.Find ("Home").guiTexture;
		guiControl.buttoncalculations (Homebtn.gameObject.guiTexture.pixelInset.width,Homebtn.gameObject.guiTexture.pixelInset.height,1280,480);
		Homebtn.pixelInset = new Rect(0,0,Screen.width/guiControl.InverseScale,Screen.width/guiControl.zval);

		Stitle = GameObject.Find ("select level").guiTexture;
		guiControl.buttoncalculations (Stitle.gameObject.guiTexture.pixelInset.width,Stitle.gameObject.guiTexture.pixelInset.height,1280,480);
		Stitle.pixelInset = new Rect(0,0,Screen.width/guiControl.InverseScale,Screen.width/guiControl.zval);


		// Each MoveTo names only one axis, so iTween moves that axis and leaves the others where
		// the scene placed them. These start after 1.1 seconds and run for 1 second.
		iTween.MoveTo(Homebtn.gameObject,iTween.Hash("x",Homebtnpos.x,"time",1,"delay",1.1));
		iTween.MoveTo(moregamebtn.gameObject,iTween.Hash("x",moregamebtnPos.x,"time",1,"delay",1.1));
		iTween.MoveTo(mgamess.gameObject,iTween.Hash("x",-3.47f,"time",1,"delay",1.1));


		// The title's tween starts at 0.9 seconds, 0.2 seconds before the buttons begin to move.
		iTween.MoveTo(Stitle.gameObject,iTween.Hash("y",stitlePos.y,"time",1,"delay",0.9));


		// Each thumbnail is found, sized with the same divisors and given a starting alpha.
		// Level_1 gets no fade, so it keeps the alpha it has in the scene.
		Level_1 = GameObject.Find("Level_1").guiTexture;
		buttoncalculations (Level_1.gameObject.guiTexture.pixelInset.width,Level_1.gameObject.guiTexture.pixelInset.height,1280,480);
		Level_1.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		Level_2 = GameObject.Find("Level_2").guiTexture;
		buttoncalculations (Level_2.gameObject.guiTexture.pixelInset.width,Level_2.gameObject.guiTexture.pixelInset.height,1280,480);
		Level_2.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		// With zero time and delay, the fade reaches its target at once, so the ease type changes
		// nothing. Alphas fall from 0.4 on Level_2 to 0.1 on Level_5 through Level_7, then rise to
		// 0.4 from Level_10 onward.
		iTween.FadeTo(Level_2.gameObject, iTween.Hash("alpha", 0.4f,"time",0,"delay",0,"easetype","easeOutQuint"));
		Level_3 = GameObject.Find("Level_3").guiTexture;
		buttoncalculations (Level_3.gameObject.guiTexture.pixelInset.width,Level_3.gameObject.guiTexture.pixelInset.height,1280,480);
		Level_3.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		iTween.FadeTo(Level_3.gameObject, iTween.Hash("alpha", 0.3f,"time",0,"delay",0,"easetype","easeOutQuint"));
		Level_4 = GameObject.Find("Level_4").guiTexture;
		buttoncalculations (Level_4.gameObject.guiTexture.pixelInset.width,Level_4.gameObject.guiTexture.pixelInset.height,1280,480);
		Level_4.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		iTween.FadeTo(Level_4.gameObject, iTween.Hash("alpha", 0.2f,"time",0,"delay",0,"easetype","easeOutQuint"));
		Level_5 = GameObject.Find("Level_5").guiTexture;
		buttoncalculations (Level_5.gameObject.guiTexture.pixelInset.width,Level_5.gameObject.guiTexture.pixelInset.height,1280,480);
		Level_5.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		iTween.FadeTo(Level_5.gameObject, iTween.Hash("alpha", 0.1f,"time",0,"delay",0,"easetype","easeOutQuint"));
		Level_6 = GameObject.Find("Level_6").guiTexture;
		buttoncalculations (Level_6.gameObject.guiTexture.pixelInset.width,Level_6.gameObject.guiTexture.pixelInset.height,1280,480);
		Level_6.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		iTween.FadeTo(Level_6.gameObject, iTween.Hash("alpha", 0.1f,"time",0,"delay",0,"easetype","easeOutQuint"));
		Level_7 = GameObject.Find("Level_7").guiTexture;
		buttoncalculations (Level_7.gameObject.guiTexture.pixelInset.width,Level_7.gameObject.guiTexture.pixelInset.height,1280,480);
		Level_7.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		iTween.FadeTo(Level_7.gameObject, iTween.Hash("alpha", 0.1f,"time",0,"delay",0,"easetype","easeOutQuint"));
		Level_8 = GameObject.Find("Level_8").guiTexture;
		buttoncalculations (Level_8.gameObject.guiTexture.pixelInset.width,Level_8.gameObject.guiTexture.pixelInset.height,1280,480);
		Level_8.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		iTween.FadeTo(Level_8.gameObject, iTween.Hash("alpha", 0.2f,"time",0,"delay",0,"easetype","easeOutQuint"));
		Level_9 = GameObject.Find("Level_9").guiTexture;
		buttoncalculations (Level_9.gameObject.guiTexture.pixelInset.width,Level_9.gameObject.guiTexture.pixelInset.height,1280,480);
		Level_9.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		iTween.FadeTo(Level_9.gameObject, iTween.Hash("alpha", 0.3f,"time",0,"delay",0,"easetype","easeOutQuint"));
		Level_10 = GameObject.Find("Level_10").guiTexture;
		buttoncalculations (Level_10.gameObject.guiTexture.pixelInset.width,Level_10.gameObject.guiTexture.pixelInset.height,1280,480);
		Level_10.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		iTween.FadeTo(Level_10.gameObject, iTween.Hash("alpha", 0.4f,"time",0,"delay",0,"easetype","easeOutQuint"));
		Level_11 = GameObject.Find("Level_11").guiTexture;
		buttoncalculations (Level_11.gameObject.guiTexture.pixelInset.width,Level_11.gameObject.guiTexture.pixelInset.height,1280,480);
		Level_11.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		iTween.FadeTo(Level_11.gameObject, iTween.Hash("alpha", 0.4f,"time",0,"delay",0,"easetype","easeOutQuint"));
		Level_12 = GameObject.Find("Level_12").guiTexture;
		buttoncalculations (Level_12.gameObject.guiTexture.pixelInset.width,Level_12.gameObject.guiTexture.pixelInset.height,1280,480);
		Level_12.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		iTween.FadeTo(Level_12.gameObject, iTween.Hash("alpha", 0.4f,"time",0,"delay",0,"easetype","easeOutQuint"));
		Level_13 = GameObject.Find("Level_13").guiTexture;
		buttoncalculations (Level_13.gameObject.guiTexture.pixelInset.width,Level_13.gameObject.guiTexture.pixelInset.height,1280,480);
		Level_13.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		iTween.FadeTo(Level_13.gameObject, iTween.Hash("alpha", 0.4f,"time",0,"delay",0,"easetype","easeOutQuint"));
		Level_14 = GameObject.Find("Level_14").guiTexture;
		buttoncalculations (Level_14.gameObject.guiTexture.pixelInset.width,Level_14.gameObject.guiTexture.pixelInset.height,1280,480);
		Level_14.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		iTween.FadeTo(Level_14.gameObject, iTween.Hash("alpha", 0.4f,"time",0,"delay",0,"easetype","easeOutQuint"));
		Level_15 = GameObject.Find("Level_15").guiTexture;
		buttoncalculations (Level_15.gameObject.guiTexture.pixelInset.width,Level_15.gameObject.guiTexture.pixelInset.height,1280,480);
		Level_15.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		iTween.FadeTo(Level_15.gameObject, iTween.Hash("alpha", 0.4f,"time",0,"delay",0,"easetype","easeOutQuint"));
		Level_16 = GameObject.Find("Level_16").guiTexture;
		buttoncalculations (Level_16.gameObject.guiTexture.pixelInset.width,Level_16.gameObject.guiTexture.pixelInset.height,1280,480);
		Level_16.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		iTween.FadeTo(Level_16.gameObject, iTween.Hash("alpha", 0.4f,"time",0,"delay",0,"easetype","easeOutQuint"));
		Level_17 = GameObject.Find("Level_17").guiTexture;
		buttoncalculations (Level_17.gameObject.guiTexture.pixelInset.width,Level_17.gameObject.guiTexture.pixelInset.height,1280,480);
		Level_17.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		iTween.FadeTo(Level_17.gameObject, iTween.Hash("alpha", 0.4f,"time",0,"delay",0,"easetype","easeOutQuint"));

		// LevelMove runs after all seventeen thumbnails are found and sized, so every Level_N
		// field is set when it is called.
		LevelMove ();
		// Static flags on savepoints and BallUserControl outlive scene loads, so they are cleared
		// each time this screen starts. viewcam1 to viewcam8 and camview1 all become false.
		savepoints.noSavePoints =false;
  		savepoints.savepoint2 =false;         
		savepoints.savepoint1 =false;
		
		BallUserControl.viewcam1=false;
		BallUserControl.viewcam2=false;
		BallUserControl.viewcam3=false;
		BallUserControl.viewcam4=false;
		BallUserControl.viewcam5=false;
		BallUserControl.viewcam6=false;
		BallUserControl.viewcam7=false;
		BallUserControl.viewcam8=false;
		BallUserControl.camview1=false;
	}
	Vector2 firstPressPos ;
	
	Vector2 secondPressPos;
	
	Vector2 currentSwipe;
	Vector2 PrevoiusPressPos;
	int currentIndex =1;
	bool start;
	int count;
	public bool sw=true;
	int count1;
	/// <summary>
	/// Each frame follows a fixed order: held-mouse input, then Swipe if armed, then LevelSelMove,
	/// then the check that re-arms Swipe. A card reaching the front slot in one frame therefore
	/// lets Swipe run on the next.
	/// </summary>
	void Update () {
	    // GetMouseButton is true on every frame the button is held, not only the first, so
	    // MovementControl receives the pointer position throughout a drag.
	    if (Input.GetMouseButton(0)){
			MovementControl(Input.mousePosition);
		}
		if(Is1){
		}
		
		if(Is2){
		}
		
		// Swipe runs only while sw is true, and Start and Update only ever set it true.
		if(sw){
			Swipe();

		}
		LevelSelMove();
		if(IsLevelSelection){
			// Swipes are re-armed only when some thumbnail's x equals Pos1_Level.x exactly, that
			// is, when a card stands in the front slot.
			if(Level_1.transform.position.x==Pos1_Level.x || Level_2.transform.position.x==Pos1_Level.x 
				|| Level_3.transform.position.x==Pos1_Level.x || Level_4.transform.position.x==Pos1_Level.x 
				|| Level_5.transform.position.x==Pos1_Level.x || Level_6.transform.position.x==Pos1_Level.x 
				|| Level_7.transform.position.x==Pos1_Level.x || Level_8.transform.position.x==Pos1_Level.x 
				|| Level_9.transform.position.x==Pos1_Level.x || Level_10.transform.position.x==Pos1_Level.x 
				|| Level_11.transform.position.x==Pos1_Level.x || Level_12.transform.position.x==Pos1_Level.x 
				|| Level_13.transform.position.x==Pos1_Level.x || Level_14.transform.position.x==Pos1_Level.x 
				|| Level_15.transform.position.x==Pos1_Level.x || Level_16.transform.position.x==Pos1_Level.x 
				|| Level_17.transform.position.x==Pos1_Level.x  ){
				// Only an exact match re-arms sw. A position off by any amount, such as 0.3919,
				// leaves sw as it was.
				sw =true;
			}
		}
	}
}
