/*
 * After a half-second delay, rotates the object on a named axis with iTween, then removes its own
 * component once the tween time has passed. The static isSlideEffectDone flag is shared by every
 * instance. It is cleared when slideEffect starts and set again by rotateDone, which the tween's
 * onComplete targets.
 */
using System.Collections;
using UnityEngine;

public class SlideEffect : MonoBehaviour {

	public static bool isSlideEffectDone = true;
	float angle;
	float time;
	float speed;
	string axis;

	public SlideEffect(float angle, float time, float speed, string axis)
	{
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
		}
	// Use this for initialization
	void Start ()
	{
	}
	IEnumerator slideEffect(float angle, float time, float speed, string axis)
	{
		isSlideEffectDone = false;
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo(this.gameObject,iTween.Hash(axis,angle, "time",time, "speed",speed,"onComplete","rotateDone","onCompleteTarget",gameObject));
		yield return new WaitForSeconds(time);
		Destroy(this.gameObject.GetComponent<SlideEffect>());
	
	}
	public static void rotateDone()
	{
		isSlideEffectDone = true;
	}
	
	~SlideEffect()
	{
		angle = 0;
		speed = 0;
		time = 0;
		axis = null;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
