/*
 * Runs a packing sequence in which three items ride a belt one at a time and become draggable when
 * they arrive. After the third item, the box close button is armed, and two later itementer calls
 * first drop the box and then drive the van away to bring in the end buttons. The steps chain
 * through iTween oncomplete callbacks that name methods on this object, and itemcounter,
 * boxcounter and endcounter carry the stage from one call to the next. Every looked-up object must
 * be active, because GameObject.Find skips inactive objects.
 */
using UnityEngine;

public class ItemPlacementScene : MonoBehaviour
{
	int itemcounter;
	/// <summary>
	/// Public static, so other scripts can read it without a reference; it selects which "boxclose"
	/// object is current, 1 for the first filled box and 2 for the second.
	/// </summary>
	public static int boxcounter;
	int endcounter;
	// Use this for initialization
	void Start ()
	{
		for (int i=1; i<=3; i++) {
			// Each item and its hint get the sprite named "watch" plus
			// LaserSceneController.valueset, so a valueset of 2 gives "watch2".
			GameObject.Find ("item" + i).GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("item" + i).GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("watch" + LaserSceneController.valueset));
		GameObject.Find ("hint" + i).GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("hint" + i).GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("watch" + LaserSceneController.valueset));
		}
		endcounter = 0;
		// boxcounter is static and keeps its value across scene reloads such as retry, so it must
		// be reset here.
		boxcounter = 0;
		itemcounter = 0;
		// These buttons stay disabled until their stage: boxclose1 is enabled in itemmove, and
		// home, retry and rateus in btnstop.
		GameObject.Find ("boxclose1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("home").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("retry").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("rateus").GetComponent<tk2dButton> ().enabled = false;
		itemmove ();
	}

	void beltstart ()
	{
		GameObject.Find ("beltani6").GetComponent<tk2dSpriteAnimator> ().Play ();
		for (int i=1; i<=3; i++) {
			iTween.Resume (GameObject.Find ("liver" + i));
		}
	}

	void beltstop ()
	{
		GameObject.Find ("beltani6").GetComponent<tk2dSpriteAnimator> ().Stop ();
		for (int i=1; i<=3; i++) {
			iTween.Pause (GameObject.Find ("liver" + i));
		}
	}

	public void itemmove ()
	{
		// Random.Range with int arguments excludes the upper bound, so one of random1 to random14
		// plays.
		GameObject.Find ("random" + Random.Range (1, 15)).GetComponent<AudioSource> ().Play ();
		itemcounter++;
		// Calls 1 to 3 send item1 to item3 to the same belt end point. The fourth call makes
		// itemcounter 4, takes the else branch and resets the counter to 0, so the next call
		// starts again at item1.
		if (itemcounter <= 3) {
			// iTween calls itemdg by name when the move ends, and the belt runs only while an item
			// travels.
			iTween.MoveTo (GameObject.Find ("item" + itemcounter), iTween.Hash ("x", -3.890297f, "y", -1.59563f, "time", 1.0f, "easetype", iTween.EaseType.linear, "oncomplete", "itemdg", "oncompletetarget", gameObject));
			beltstart ();
		
		} else {
			boxcounter++;
			GameObject.Find ("boxclose" + boxcounter).GetComponent<tk2dButton> ().enabled = true;

			// The collider is added only when it is missing, so a second pass does not stack
			// another one.
			if (!GameObject.Find ("boxclose" + boxcounter).GetComponent<BoxCollider> ()) {
				GameObject.Find ("boxclose" + boxcounter).AddComponent<BoxCollider> ();
			}
			GameObject.Find ("dr1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			itemcounter = 0;
		}

	}

	/// <summary>
	/// Reached through the iTween oncomplete in itemmove once an item stops at the belt end.
	/// </summary>
	public void itemdg ()
	{
		GameObject.Find ("random" + Random.Range (1, 15)).GetComponent<AudioSource> ().Play ();
		// The item becomes draggable only after it arrives, so it cannot be grabbed on the belt.
		// This relies on itemcounter still naming the arriving item.
		GameObject.Find ("item" + itemcounter).AddComponent<DraggableSprite> ();
		GameObject.Find ("item" + itemcounter).AddComponent<jellyeffect> ();
		beltstop ();
	}

	/// <summary>
	/// Not called within this class; it moves the box to a fixed spot, sets dr1 transparent again
	/// and makes the current close button draggable instead of clickable.
	/// </summary>
	void boxclose ()
	{
		GameObject.Find ("box").transform.localPosition = new Vector2 (-0.29f, 4.91f);		
		GameObject.Find ("boxclose" + boxcounter).GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("dr1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("boxclose" + boxcounter).AddComponent<DraggableSprite> ();
		GameObject.Find ("boxclose" + boxcounter).AddComponent<jellyeffect> ();
		GameObject.Find ("boxclose" + boxcounter).GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);

	}

	/// <summary>
	/// Public and not called here. The first call drops the box and lets itemmove continue the item
	/// sequence, and every later call sends the van off toward finalbuttons.
	/// </summary>
	public void itementer ()
	{
		endcounter++;
		if (endcounter == 1) {
			// The box bounces down to y -1.33 over 1 s, and itemmove runs when it lands.
			iTween.MoveTo (GameObject.Find ("box"), iTween.Hash ("y", -1.33f, "time", 1.0f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "itemmove", "oncompletetarget", gameObject));
			for (int i=1; i<=3; i++) {
				GameObject.Find ("hint" + i).GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			}
			// After the rename, the object matches "boxclose" + boxcounter once itemmove raises
			// boxcounter to 2.
			GameObject.Find ("boxclose1").transform.name = "boxclose2";
			GameObject.Find ("random" + Random.Range (1, 15)).GetComponent<AudioSource> ().Play ();
		}
		else {
		
			// The van starts after 0.7 s and travels for 2 s, and finalbuttons runs when it stops;
			// t1 keeps spinning in a loop from the same delay.
			iTween.MoveTo (GameObject.Find ("van"), iTween.Hash ("x", 7.58f, "time", 2.0f, "delay", 0.7f, "easetype", iTween.EaseType.linear, "oncomplete", "finalbuttons", "oncompletetarget", gameObject));
			iTween.RotateTo (GameObject.Find ("t1"), iTween.Hash ("z", -1080f, "delay", 0.7f, "loopType", iTween.LoopType.loop, "speed", 300f, "easeType", iTween.EaseType.linear));
			GameObject.Find ("trucksound").GetComponent<AudioSource> ().Play ();

		}
	}

	void finalbuttons ()
	{

		GameObject.Find ("trucksound").GetComponent<AudioSource> ().Stop ();
		// Delays of 0.1, 0.2 and 0.3 s stagger the buttons, each moving for 1 s. Only the last one
		// calls btnstop, at about 1.3 s, after all three have landed.
		iTween.MoveTo (GameObject.Find ("home"), iTween.Hash ("x", -1.307489f, "y", -1.928936f, "delay", 0.1f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
		iTween.MoveTo (GameObject.Find ("retry"), iTween.Hash ("x", 0.59f, "y", -1.928936f, "delay", 0.2f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
		iTween.MoveTo (GameObject.Find ("rateus"), iTween.Hash ("x", 2.53f, "y", -1.928936f, "delay", 0.3f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "btnstop", "oncompletetarget", gameObject));
		
	}

	void btnstop ()
	{
		// Enabling the buttons only after they land keeps them from being pressed while they move.
		GameObject.Find ("home").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("retry").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("rateus").GetComponent<tk2dButton> ().enabled = true;

		GameObject.Find ("home").AddComponent<ButtonEffect> ();
		GameObject.Find ("retry").AddComponent<ButtonEffect> ();
		GameObject.Find ("rateus").AddComponent<ButtonEffect> ();
		// Calls the ads manager's Chartboost display, then plays the end particles and sounds.
		TsAdsManager.ShowChartboost ();
	    endscene ();
	}


	/// <summary>
	/// home, retry and rateus have no caller in this class and are reached by name.
	/// </summary>
	void home ()
	{
		Application.LoadLevel ("Scene1");

	}


	void retry ()
	{
		Application.LoadLevel ("Scene2");
	}

	void rateus ()
	{
		TsAdsManager.RateUs ();
	}

	public void endscene ()
	{
	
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
