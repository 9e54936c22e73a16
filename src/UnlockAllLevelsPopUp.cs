/*
 * Prompts the player to buy an unlock of all levels: each Awake while fewer than 15 levels are
 * unlocked bumps a stored counter, every fourth time opening a popup, and clicks on that popup
 * either close it or start an in-app purchase.
 */
using UnityEngine;



public class UnlockAllLevelsPopUp : MonoBehaviour {

/// <summary>
/// Static so other scripts can tell when the popup is on screen; it is set on open and cleared on
/// close.
/// </summary>
public static bool isShowingUnlockPopup=false;
	public GameObject popup;
	public GameObject star1;
	public GameObject star2;
    Camera cam ;
	
	void Awake(){
	
	if(!PlayerPrefs.HasKey("UAL"))PlayerPrefs.SetInt("UAL",0);
	

	if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)==15)return;
	
	PlayerPrefs.SetInt("UAL",PlayerPrefs.GetInt("UAL")+1);
	
	Debug.LogError("Count___"+PlayerPrefs.GetInt("UAL"));
	
		// The counter goes 1, 2, 3, 4 over four loads; at 4 it resets to 0 and the popup opens one
		// second later.
		if(PlayerPrefs.GetInt("UAL")>=4)
		{
		
		Debug.Log("ShowPopUp");
		
		PlayerPrefs.SetInt("UAL",0);
		Invoke("OpenPopUp",1);
		}
	}
	
	void OpenPopUp(){
	popup.SetActive(true);
	isShowingUnlockPopup=true;
	star1.SetActive(false);
	star2.SetActive(false);
	}

	// Use this for initialization
	void Start () {
    cam = GameObject.Find("Camera").GetComponent<Camera>();
	}
	
	// Update is called once per frame

	
	void Update () {
	
	if(Input.GetMouseButtonDown(0)){
		
		Ray ray=cam.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		
		if(Physics.Raycast(ray,out hit)){
		Debug.Log("hit__"+hit.collider.name);
		
		if(hit.collider.name=="Close"){
						popup.SetActive(false);
						isShowingUnlockPopup=false;
						star1.SetActive(true);
						star2.SetActive(true);}
		
		// Collider names are matched exactly, including their casing.
		if(
			hit.collider.name=="UnlockALlLevels"

		)
		{
			string pass="payload that gets stored and returned";
			GoogleIAB.purchaseProduct("com.calvivia.freeball3d.unlockalllevels",pass);
	
			Debug.Log("call inapp");
		}
		}
	}
	}


}
