using UnityEngine;

// The level's coin counts, shown on level complete.
public class GameManager : MonoBehaviour {
	public static int totalCoin;
	public static int foundCoin;
}
