using UnityEngine;

// The level's save points; the menus only reset these.
public class savepoints : MonoBehaviour {
	public static bool savepoint1, savepoint2, noSavePoints;
}
