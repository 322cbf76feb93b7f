using UnityEngine;

public class jellyeffect : MonoBehaviour {

	void Start () {
	// The oncomplete callback fires at most once per tween, and with a ping-pong loop possibly
	// never, so scaleeffect may never replace this tween.
	iTween.ScaleTo(gameObject,iTween.Hash(
		"x",.90f,
		"y",1f,
		"time",.3f,
		"easetype",iTween.EaseType.easeOutElastic,
		"loopType",iTween.LoopType.pingPong,
		"oncomplete","scaleeffect",
		"oncompletetarget",gameObject));
	}
	
	void scaleeffect()
	{
	iTween.ScaleTo(gameObject,iTween.Hash(
		"x",1f,
		"y",.90f,
		"time",.8f,
		"easetype",iTween.EaseType.easeOutElastic,
		"loopType",iTween.LoopType.pingPong));	
	}
	// Update is called once per frame
	void Update () {
	
	}
}
