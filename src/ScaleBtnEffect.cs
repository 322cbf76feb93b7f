/*
 * Pulses the object's x and y scale toward 3.5 and back every 0.5 seconds, with elastic easing.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	 	iTween.ScaleTo(this.gameObject,iTween.Hash("x",3.5f,"y",3.5f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));
	}
	

}
