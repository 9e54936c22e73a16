/*
 * Enables the GUITexture only on the object named LeftJoystick when running on Android.
 */
using UnityEngine;
public class ApplicationPlatform : MonoBehaviour {
	void Start ()
	{
		if(this.name=="LeftJoystick" && Application.platform == RuntimePlatform.Android)
		{
			GetComponent<GUITexture>().enabled=true;
		}
	}
}
