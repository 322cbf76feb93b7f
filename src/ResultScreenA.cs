/*
 * Plays one of random1 to random14 when the scene starts, since Random.Range excludes its int
 * upper bound; endscene, called from outside, runs the closing effects.
 */
using UnityEngine;
public class ResultScreenA : MonoBehaviour
{

	MoveTo moveobj=new MoveTo();
	void Start ()
	{
		
		GameObject.Find ("random" + Random.Range (1, 15)).GetComponent<AudioSource> ().Play();
	}
	
	public void endscene ()
	{
				
		// next bounces to (8.91, -1.14) over 1 s, then iTween calls nexteffect by name to add
		// LeftArrowEffect.
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 8.91f, "y", -1.14f, "time", 1.0f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "nexteffect", "oncompletetarget", gameObject));	

		for (int i=1; i<=2; i++) {
			GameObject.Find ("subpar" + i).GetComponent<ParticleSystem> ().Play ();
		}
		GameObject.Find ("task5").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("task4").GetComponent<AudioSource> ().Play ();
	}
	
	void nexteffect ()
	{
		GameObject.Find ("next").AddComponent<LeftArrowEffect> ();
		
	}
	
	void next ()
	{
	}
	
	void Update ()
	{
	}
}
