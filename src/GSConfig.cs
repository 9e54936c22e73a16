/*
 * On mobile builds, Start initializes Play Game Services and listens for a successful sign-in,
 * which it records in the static isSignG flag; OnDisable removes that listener. The static
 * checkAchievments can be called from anywhere and unlocks the one achievement whose number
 * matches the stored count of unlocked levels.
 */
using UnityEngine;

public class GSConfig : MonoBehaviour {
    /// <summary>
    /// Set true by the authentication callback; nothing here sets it back to false.
    /// </summary>
    public static bool isSignG;
	public static string LeaderboardId = "YOUR_LEADERBOARD_ID";
	public static string ACH_1 = "YOUR_ACHIEVEMENT_1_ID";
	public static string ACH_2 = "YOUR_ACHIEVEMENT_2_ID";
	public static string ACH_3 = "YOUR_ACHIEVEMENT_3_ID";
	public static string ACH_4 = "YOUR_ACHIEVEMENT_4_ID";
	public static string ACH_5 = "YOUR_ACHIEVEMENT_5_ID";
	public static string ACH_6 = "YOUR_ACHIEVEMENT_6_ID";
	public static string ACH_7 = "YOUR_ACHIEVEMENT_7_ID";
	public static string ACH_8 = "YOUR_ACHIEVEMENT_8_ID";
	public static string ACH_9 = "YOUR_ACHIEVEMENT_9_ID";
	public static string ACH_10 = "YOUR_ACHIEVEMENT_10_ID";

	// Use this for initialization
	void Start () {
		if (LoadXML.ForMobile) {
			PlayGameServices.init ("YOUR_PLAY_GAMES_APP_ID", true, true, true);
			
			// Subscribed only when ForMobile is true, matching the guarded unsubscribe in
			// OnDisable.
			GPGManager.authenticationSucceededEvent += authenticationSucceededEvent;

		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnDisable(){

		if (LoadXML.ForMobile) {
						GPGManager.authenticationSucceededEvent -= authenticationSucceededEvent;
				}
	}


	
	/// <summary>
	/// The parameter is ignored; any successful sign-in sets the flag.
	/// </summary>
	void authenticationSucceededEvent( string param )
	{
        isSignG = true;
	}
	public static void checkAchievments(){
		if (LoadXML.ForMobile) {

			// Only an exact match for 1 to 10 unlocks anything, and then only that one
			// achievement; e.g. a stored value of 3 unlocks ACH_3 alone, while 0 (the PlayerPrefs
			// default when the key is absent) or 11 unlocks none.
			if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) == 1) {
				PlayGameServices.unlockAchievement (ACH_1, true);
			} else if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) == 2) {
				PlayGameServices.unlockAchievement (ACH_2, true);
			} else if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) == 3) {
				PlayGameServices.unlockAchievement (ACH_3, true);
			} else if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) == 4) {
				PlayGameServices.unlockAchievement (ACH_4, true);
			} else if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) == 5) {
				PlayGameServices.unlockAchievement (ACH_5, true);
			} else if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) == 6) {
				PlayGameServices.unlockAchievement (ACH_6, true);
			} else if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) == 7) {
				PlayGameServices.unlockAchievement (ACH_7, true);
			} else if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) == 8) {
				PlayGameServices.unlockAchievement (ACH_8, true);
			} else if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) == 9) {
				PlayGameServices.unlockAchievement (ACH_9, true);
			} else if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) == 10) {
				PlayGameServices.unlockAchievement (ACH_10, true);
			}

		}
	}
	

}
