using UnityEngine;

public class ButtonEffect : MonoBehaviour {

	void Start () {
	// A gentle pulse: grows by a tenth and back every 0.5 s; iTween.Pause, Resume and Stop on the
	// object hold it.
	iTween.ScaleTo(gameObject,iTween.Hash(
		"x",gameObject.transform.localScale.x*1.1f,
		"y",gameObject.transform.localScale.y*1.1f,
		"time",.5f,
		"easetype",iTween.EaseType.linear,
		"loopType",iTween.LoopType.pingPong));
	}
}
