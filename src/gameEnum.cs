/*
 * Holds public static string fields that other code can read as shared keys. Start is empty, so
 * the class itself does nothing at runtime.
 */
using UnityEngine;

public class gameEnum : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}


	
	public static string  Score = "Score";
	public static string  LevelsUnlocked  = "LevelsUnlockedqa9";
	/// <summary>
	/// The field names and their string values differ, so code must use the value stored here.
	/// </summary>
	public static string  Truck2UnLocked = "bike1data";
	public static string Truck3UnLocked = "bike2data";
	public static string Truck4UnLocked = "bike3data";
	public static string Truck5UnLocked = "bike4data";
	public static string NoAds = "NoAds";
	public static string gplusclicked = "gplus";

	




}
