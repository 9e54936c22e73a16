/*
 * Shows an unlock-all-levels button with an animated entrance: it starts at zero scale and, unless
 * all levels are unlocked, grows in and then pulses indefinitely.
 */
using UnityEngine;

public class UnlockAllLevelsButton : MonoBehaviour {

	// Use this for initialization
	void Awake () {
	gameObject.transform.localScale=new Vector3(0,0,0);

	
	// A stored count of 15 keeps the button at zero scale, because ScaleOne is then never invoked.
	if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)!=15)
	Invoke("ScaleOne",1.5f);
	}
	
void ScaleOne(){
				iTween.ScaleTo(gameObject, iTween.Hash("x",1,
										"y",1,
										"z",1,
										"delay",0,
										"time",0.5f,
										"easetype",iTween.EaseType.easeOutBack));
// The half-second delay matches the grow tween's time, so the pulse starts once the grow finishes.
Invoke("PingPong",0.5f);
}

void PingPong(){
				iTween.ScaleTo(gameObject, iTween.Hash("x",0.9f,
										"y",0.9f,
										"z",0.9f,
										"looptype",iTween.LoopType.pingPong,
										"time",0.5f,
										"easetype",iTween.EaseType.easeInElastic));
}

	
	
}
