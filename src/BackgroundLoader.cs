using UnityEngine;

public class BackgroundLoader : MonoBehaviour {
	
	GUITexture loadingpage;

	// Use this for initialization
	void Start () {
		loadingpage = GameObject.Find("loadimage").guiTexture;
		// Stretches the loading image across the whole current screen resolution.
		loadingpage.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
