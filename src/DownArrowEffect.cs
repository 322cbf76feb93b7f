/*
 * Bobs the object endlessly between its start position and 0.2 units lower, with z set to 0, using
 * 0.5-second ease-out ping-pong moves.
 */
using UnityEngine;

public class DownArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(this.gameObject.transform.position.x,
		                                                                   this.gameObject.transform.position.y - 0.2f ,0),"easeType", iTween.EaseType.easeOutSine,
		               "time", 0.5f, "loopType", iTween.LoopType.pingPong));
	}
}
