/*
 * Opens the developer's store page when this object is clicked, unless the unlock-levels popup is
 * currently showing.
 */
using UnityEngine;

public class moregamesBtn : MonoBehaviour {
    private GameObject count;
    private GUIText countext;

    private GUITexture notification;
    // Use this for initialization
    void Start()
    {
	}
	
void OnMouseDown () {

        if (!UnlockAllLevelsPopUp.isShowingUnlockPopup) {
	
			Application.OpenURL ("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
		}


	}
}
