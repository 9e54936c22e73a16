using UnityEngine;

// The ball's controls live in the level scenes; the menus only reset and read these.
public class BallUserControl : MonoBehaviour {
	public static bool viewcam1, viewcam2, viewcam3, viewcam4, viewcam5, viewcam6, viewcam7, viewcam8;
	public static bool camview1;
	public static int score;
	public static int totScore;
}
