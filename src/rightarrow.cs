/*
 * Slides its object 0.2 units left and back every half second, endlessly, with z forced to 0.
 */
using UnityEngine;

public class rightarrow : MonoBehaviour {

	void Start () {
	iTween.MoveTo(gameObject,iTween.Hash(
		"position",new Vector3(gameObject.transform.position.x-.2f, gameObject.transform.position.y,0f),
		"easeType",iTween.EaseType.easeOutSine,
		"time",.5f,
		"loopType",iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
