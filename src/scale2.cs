/*
 * Squeezes its object to 85% width and back on a spring curve; its oncomplete callback,
 * scaleeffect, starts a matching squeeze on height that replaces it.
 */
using UnityEngine;

public class scale2 : MonoBehaviour {

	void Start () {
	iTween.ScaleTo(gameObject,iTween.Hash(
		"x",.85f,
		"y",1f,
		"time",.8f,
		"easetype",iTween.EaseType.spring,
		"loopType",iTween.LoopType.pingPong,
		"oncomplete","scaleeffect",
		"oncompletetarget",gameObject));
	}
	
	void scaleeffect()
	{
	iTween.ScaleTo(gameObject,iTween.Hash(
		"x",1f,
		"y",.85f,
		"time",.8f,
		"easetype",iTween.EaseType.spring,
		"loopType",iTween.LoopType.pingPong));	
		
	}
	// Update is called once per frame
	void Update () {
	
	}
}
