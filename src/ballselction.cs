/*
 * Runs the ball selection screen: on start it sizes the Home and more-games buttons from the
 * screen width and slides them into place, then while the mouse button is held it raycasts to see
 * which ball was touched, records that choice in a static field and loads the Loading scene, or
 * goes back to Menu when the Home button is under the pointer. Input is ignored while the
 * more-games view is showing.
 */
using UnityEngine;

public class ballselction : MonoBehaviour {
	
	/// <summary>
	/// Static, so the chosen ball name outlives this scene and can be read after the Loading scene
	/// is loaded.
	/// </summary>
	public static string selectedball;
	public bool unlock;
	private GUITexture title;
	int levelcompletecheck1;
	GUITexture backBtn;
	GUITexture bg;
	GUITexture innerbg;
	GameObject balls;
	GUITexture Stitle;
	GUITexture Homebtn;
	GUITexture moregamebtn;
	Vector3 shadowPos1 =new Vector3(0.30f,0.64f,1.0f);
	Vector3 Homebtnpos =new Vector3(0.32f,0.05f,0);
	Vector3 moregamebtnpos =new Vector3(0.53f,0.05f,0);
	Texture2D before,after1,after2,after3;
	GameObject ball1,ball2,ball3;
	
	GameObject[] locks=new GameObject[10];
	GameObject[] levelNumbers=new GameObject[10];
	
	
	private float zval;
 	private float xval;
	private float xdashval;
	private float ydashval;
	
	private float buttonwidth;
	private float buttonheight;
	private float pageres;
	private float minscreen ;
	
	int increase=7;
	
	private GUITexture shadow1;
	
	
	private RaycastHit hit = new RaycastHit();	
	private Ray ray = new Ray();
	
	int clickCount;
	
	
	int totallevels=8;
	
	
	 float[] num=new float[4];
	 int[] numbers = new int[]{1000,2000,3000,4000,5000,6000,7000,8000,9000,10000,12000,15000,20000};

	public string selectedCar;
	public Color selectedOverColor;
	
	public static int currentlevel=1;
	/// <summary>
	/// Together xfun, xdashfun, ydashfun and zfun give zval = (w/h) * (minscreen /
	/// (w*minscreen/pageres)), which reduces to pageres/h; for w=200, h=100, pageres=1280,
	/// minscreen=480: xval 2, xdashval 75, ydashval 6.4, zval 12.8.
	/// </summary>
	void xfun(float buttonwidth, float buttonheight){
		
		xval = buttonwidth / buttonheight;
	}
	
	void  xdashfun (float buttonwidth, float pageres, float minscreen) 
	{
	 
	 	xdashval= buttonwidth * minscreen / pageres;
	}
	
	void ydashfun(float minscreen, float xdashval)
	{
		
		ydashval=minscreen / xdashval;
	}
	
	void zfun ()
	{
	 
	 	zval = xval * ydashval;
	}
	
	/// <summary>
	/// The order matters: ydashfun reads the xdashval that xdashfun just set, and zfun reads xval
	/// and ydashval.
	/// </summary>
	void buttoncalculations(float buttonwidth, float buttonheight,float pageres,float minscreen)
	{
	
		xfun(buttonwidth, buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();
	}

	// Use this for initialization
	void Start () {

		Homebtn =GameObject.Find("Home").guiTexture;
		// Width and height are both Screen.width divided by a factor, so the button keeps its
		// proportions at any screen width.
		guiControl.buttoncalculations(Homebtn.gameObject.guiTexture.pixelInset.width,Homebtn.gameObject.guiTexture.pixelInset.height,1280,480);
		Homebtn.pixelInset=new Rect(0f,0f,Screen.width/guiControl.InverseScale,(Screen.width/guiControl.zval));
		
		

		moregamebtn =GameObject.Find("Mgames").guiTexture;
		guiControl.buttoncalculations(moregamebtn.gameObject.guiTexture.pixelInset.width,moregamebtn.gameObject.guiTexture.pixelInset.height,1280,480);
		moregamebtn.pixelInset=new Rect(0f,0f,Screen.width/guiControl.InverseScale,(Screen.width/guiControl.zval));
		
		// Both buttons wait one second, then slide in half a second to their normalized x
		// positions, 0.32 and 0.53.
		iTween.MoveTo(Homebtn.gameObject ,iTween.Hash ("x",Homebtnpos.x,"time",0.5,"delay",1));
		iTween.MoveTo(moregamebtn.gameObject ,iTween.Hash ("x",moregamebtnpos.x,"time",0.5,"delay",1));
		
		before=Resources.Load("lock") as Texture2D;
		after1=Resources.Load("unlock1") as Texture2D;
		after2=Resources.Load("unlock2") as Texture2D;
		after3=Resources.Load("unlock3") as Texture2D;
		
		balls = GameObject.Find("balls");
		ball1 = GameObject.Find("ball1");
		ball2 = GameObject.Find("ball2");
		ball3 = GameObject.Find("ball3");
		
	}
	
	// Update is called once per frame
	void Update () {
	
		
		// GetMouseButton is true on every frame the button is held, so a held touch keeps
		// raycasting until a ball or the Home button triggers a scene load.
		if(Input.GetMouseButton(0))
		{
		if(WebViewTest.ismoreGamesShowing==true)
			return;
			MovementControl(Input.mousePosition);
		}
	
		
		if(Input.GetMouseButton(0))
		{
		if(WebViewTest.ismoreGamesShowing==true)
			return;
			loadonclick(Input.mousePosition);
		}
	}
	
	void loadGame(string levelName){
	
	}
	
	
		
	void MovementControl(Vector2 position)
	{
		
		
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray,out hit)){
		
		
			// Balls are told apart by the name of the hit transform, and only the ball that was
			// hit sets selectedball.
			if(hit.transform.name=="ball1"){
			
				selectedball = "ball1";
				print("selectedball.."+selectedball);
				
				Application.LoadLevel("Loading");
				
			}
			
			if(hit.transform.name=="ball2")
			{
	
				selectedball = "ball2";
				
				Application.LoadLevel("Loading");
			}
			
			
						
			if(hit.transform.name=="ball3")
			{
				
				Application.LoadLevel("Loading");
				selectedball = "ball3";
				
			}
							
							
							
		}
	}	
		
	
		void loadonclick(Vector2 position)
	{
		
		// GetScreenRect gives the texture's pixel rectangle, which shares Input.mousePosition's
		// bottom-left pixel origin.
		if(Homebtn.GetScreenRect().Contains(position)){
			
			Application.LoadLevel("Menu");
		}
	}
}
