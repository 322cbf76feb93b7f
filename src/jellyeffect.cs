using UnityEngine;

public class jellyeffect : MonoBehaviour {

	void Start () {
	// The oncomplete callback fires as each ping-pong loop ends, so scaleeffect replaces this tween
	// after its first squeeze.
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
