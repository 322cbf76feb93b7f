/*
 * endscene bounces the next button to (8.91, -1.14) and plays the task5 and task4 sounds; Start,
 * nexteffect (the tween's completion callback) and next have empty bodies.
 */
using UnityEngine;

public class scenefinish : MonoBehaviour {

	void Start () {
	
	}
	
	public void endscene()
	{
	iTween.MoveTo(GameObject.Find("next"),iTween.Hash(
		"x",8.91f,
		"y",-1.14f,
		"time",1f,
		"easetype",iTween.EaseType.easeOutBounce,
		"oncomplete","nexteffect",
		"oncompletetarget",gameObject));
		
	GameObject.Find("task5").GetComponent<AudioSource>().Play();
	GameObject.Find("task4").GetComponent<AudioSource>().Play();
	}
	
	void nexteffect()
	{
	
	}
	
	void next()
	{

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
