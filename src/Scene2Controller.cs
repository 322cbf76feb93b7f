/*
 * Runs a scripted sequence in which most steps are iTween tweens whose oncomplete message names
 * the next method on this object, so renaming any of these methods breaks the chain. A machine arm
 * cycles twice, moving dana1 and dana2 into the bowl. A belt then delivers item1 to item3, which
 * become draggable. Moving the items, spinning a wheel, filling a colour and sending the box out
 * follow, then Scene3 loads. The counter field is shared by the machine cycle and the item moves,
 * and the static selcounter picks the numbered particle and fill objects used here and in Scene3.
 */
using UnityEngine;

public class Scene2Controller : MonoBehaviour {

	/// <summary>
	/// Counts finished machine pickups and then item moves; the machine loop leaves it at 2, so the
	/// item moves continue from there.
	/// </summary>
	int counter=0;
	string itemname = string.Empty;
	/// <summary>
	/// Static, so Scene3Controller can read and set it and it keeps its value across
	/// Application.LoadLevel; it is appended to object names such as clrpar, colorfill and btlpar.
	/// </summary>
	public static int selcounter=0;

	void Start () 
	{
		// Because selcounter is static, a value set in an earlier pass through the scenes would
		// otherwise carry into this one.
		selcounter = 0;
		counter = 0;
		itemname=string.Empty;
		// Both buttons start disabled; colorshow later turns off its own button and enables
		// liverbtn.
		GameObject.Find("colorshow").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("liverbtn").GetComponent<tk2dButton>().enabled=false;
	}
	public void showad()
	{
		TsAdsManager.ShowAdmobInterstitial ();
	}

	/* start move machine */
	void machinebtntrue()
	{
		// Re-arms the move button and shows its arrow; resetmovement1 reaches it by name after the
		// first cycle.
		GameObject.Find ("move").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);

		// The int overload of Random.Range excludes the upper bound, so one of random1 to random14
		// plays; the same pattern recurs throughout both files.
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	/// <summary>
	/// Disables the move button before the cycle starts, so the cycle is not started again while it
	/// runs; the rotation then continues with secondmove.
	/// </summary>
	void movement()
	{
		iTween.RotateTo(GameObject.Find("move2"), iTween.Hash("z",18.56f, "time", 1f, "easetype", iTween.EaseType.linear,"oncomplete",
		                                                             "secondmove", "oncompletetarget", this.gameObject));
		GameObject.Find ("move").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
	}

	void secondmove()
	{
		// Incrementing first means the first cycle grabs dana1 and the second dana2; parenting the
		// piece to mov33 makes it follow the arm's later moves.
		counter++;
		GameObject.Find("dana"+counter).transform.parent=GameObject.Find("mov33").transform;
		iTween.RotateTo(GameObject.Find("move2"),iTween.Hash("z",-8.64f, "time", 1f, "easetype", iTween.EaseType.linear,"oncomplete",
		                                                             "machineforwardmove", "oncompletetarget", this.gameObject));
		
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	
	void machineforwardmove()
	{
		// Each step of the cycle is one tween: rotate to -8.64, move forward to x -3.67, rotate to
		// 152.3, then drop.
		iTween.MoveTo(GameObject.Find("move"),iTween.Hash("x",-3.67f, "time", 1f, "easetype", iTween.EaseType.linear,"oncomplete",
		                                                             "thirdmove", "oncompletetarget", this.gameObject));
	
	}
	void thirdmove()
	{
		
		iTween.RotateTo(GameObject.Find("move2"),iTween.Hash("z",152.3f, "time", 1f, "easetype", iTween.EaseType.linear,"oncomplete",
		                                                             "dropitem", "oncompletetarget", this.gameObject));
		
	}
	void dropitem()
	{
		// Re-parenting to Scene2 detaches the piece from the arm before it falls, and raising its
		// sorting order changes where it draws among the other sprites.
		GameObject.Find("dana"+counter).transform.parent=GameObject.Find("Scene2").transform;
		GameObject.Find("dana"+counter).transform.GetComponent<tk2dSprite>().SortingOrder=2;
		iTween.MoveTo(GameObject.Find("dana"+counter),iTween.Hash("y",-0.9375708f, "time", 1f, "easetype", iTween.EaseType.linear,"oncomplete",
		                                                             "resetmovement", "oncompletetarget", this.gameObject));
		
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	
	void resetmovement()
	{
		iTween.RotateTo(GameObject.Find("move2"),iTween.Hash("z",-8.64f, "time", 1f, "easetype", iTween.EaseType.linear,"oncomplete",
		                                                             "resetmovement1", "oncompletetarget", this.gameObject));
	
	}

	void resetmovement1()
	{
	
		// After the first cycle counter is 1, so the arm returns to x -7.26 and re-arms the
		// button; after the second it is 2, so the machine and bowl slide to x -11.
		if(counter<2)
		{
			iTween.MoveTo(GameObject.Find("move"),iTween.Hash("x",-7.26f, "time", 1f, "easetype", iTween.EaseType.linear,"oncomplete",
			                                                             "machinebtntrue", "oncompletetarget", this.gameObject));
		}
		else
		{
			// This tween has no oncomplete; the bowl's 1-second tween carries the chain to
			// backboxmove while the machine's 1.3-second move is still running.
			iTween.MoveTo(GameObject.Find("move"),iTween.Hash("x",-11f, "time", 1.3f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("bowl"),iTween.Hash("x",-11f, "time", 1f, "easetype", iTween.EaseType.linear,"oncomplete",
			                                                             "backboxmove", "oncompletetarget", this.gameObject));
		}
		
	}

	void backboxmove()
	{
		iTween.MoveTo(GameObject.Find("backbox"),iTween.Hash("x",-8.586f,"time", 1f,"easetype", iTween.EaseType.linear,"oncomplete",
		                                                     "backboxDg", "oncompletetarget", this.gameObject));
	
		GameObject.Find("beltani1").GetComponent<tk2dSpriteAnimator>().Play();
		// Each call adds another LoopRotate component, so this method must run only once per
		// scene.
		GameObject.Find("liver1").AddComponent<LoopRotate>();
		GameObject.Find("liver2").AddComponent<LoopRotate>();

		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}

	void backboxDg()
	{
		// Runs when the backbox arrives; stops the belt animation and gives each of item1 to item3
		// drag and jelly components.
		GameObject.Find("beltani1").GetComponent<tk2dSpriteAnimator>().Stop();
		for(int i=1;i<=3;i++)
		{
			GameObject.Find("item"+i).AddComponent<DraggableSprite>();
			GameObject.Find("item"+i).AddComponent<jellyeffect>();
		}
		iTween.Stop (GameObject.Find ("liver1"));
		iTween.Stop (GameObject.Find ("liver2"));
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	/* end move machine */

	public void moveitem(string name)
	{
		// The name is stored because moveitem1, reached by oncomplete, takes no argument and must
		// move the same object onward.
		itemname = name;
		iTween.MoveTo (GameObject.Find (itemname), iTween.Hash ("x", 1.767447f, "y", -0.6942217f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear,
		                                                       "oncomplete",
		                                                       "moveitem1", "oncompletetarget", this.gameObject));
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}

	void moveitem1()
	{
		counter++;

		// Starting from 2 after the machine loop, the three item moves bring counter to 3, 4 and
		// 5, so every item slides on to x 5.026.
		if (counter <= 5) {
			iTween.MoveTo (GameObject.Find (itemname), iTween.Hash ("x", 5.026f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear,
			                                                                     "oncomplete",
			                                                                     string.Empty, "oncompletetarget", this.gameObject));
				}
		// Only the third item move reaches 5, so the camera pans once.
		if (counter == 5) {
			// The 1.5-second delay matches the item's slide time, so the pan starts as the last
			// slide ends; wheelscenario runs when the pan finishes.
			iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 4.41f, "time", 1.7f, "delay", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear,
			                                                           "oncomplete",
			                                                           "wheelscenario", "oncompletetarget", this.gameObject));
			GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
						}
	}

	void wheelscenario()
	{
		// Adds the Rotat component to the wheel and fades in and blinks both arrowheads.
		GameObject.Find ("wheel").AddComponent<Rotat> ();
		GameObject.Find ("arrowhead1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("arrowhead2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("arrowhead1").AddComponent<BlinkEffect> ();
		GameObject.Find ("arrowhead2").AddComponent<BlinkEffect> ();
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	void colorshow()
	{

		// Reverses wheelscenario: hides the arrows, moves the arrowheads to local (100, 100) and
		// destroys the wheel's Rotat, then arms liverbtn.
		GameObject.Find ("arrowhead1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("arrowhead2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("colorshow").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Arrow3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
	
		GameObject.Find ("arrowhead1").transform.localPosition = new Vector2 (100f, 100f);
		GameObject.Find ("arrowhead2").transform.localPosition = new Vector2 (100f, 100f);

		GameObject.Find ("liverbtn").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Arrow3 (1)").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Destroy(GameObject.Find("wheel").GetComponent<Rotat>());
	}
	void liverbtn()
	{
		GameObject.Find ("liverbtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Arrow3 (1)").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		// The lever spins for 2 seconds; the colorfill scale to 1 over 3 seconds is the tween
		// whose oncomplete reaches parstop.
		iTween.RotateTo (GameObject.Find ("liverbtn"), iTween.Hash ("z", -1080f, "time", 2f, "easeType", iTween.EaseType.linear
		                                                          ));
		// Start sets selcounter to 0, so clrpar0 and colorfill0 are used unless another script
		// changes it first.
		GameObject.Find ("clrpar"+selcounter).GetComponent<ParticleSystem> ().Play ();
		iTween.ScaleTo(GameObject.Find("colorfill"+selcounter),iTween.Hash("x",1f,"y",1f,"time", 3f, "easetype", iTween.EaseType.linear
		                                                                           ,"oncomplete","parstop","oncompletetarget",this.gameObject
		                                                                    ));
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}

	void parstop()
	{
		GameObject.Find ("clrpar"+selcounter).GetComponent<ParticleSystem> ().Stop ();
		// Once the colour is filled, the box becomes draggable.
		GameObject.Find ("box").AddComponent<DraggableSprite> ();
		GameObject.Find ("box").AddComponent<jellyeffect> ();
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}

	public void outbox()
	{
		// Slides the box to x 11, then runs endscene.
		iTween.MoveTo (GameObject.Find ("box"), iTween.Hash ("x", 11f, "time", 1f, "easetype", iTween.EaseType.linear,"oncomplete",
		                                                     "endscene","oncompletetarget",this.gameObject));
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	public void endscene()
	{
		// Stops the belt and pipe tweens, shows the interstitial, then brings in the next button.
		iTween.Stop(GameObject.Find("beltani6"));

		iTween.Stop(GameObject.Find("pipe (9)"));
		iTween.Stop(GameObject.Find("pipe (10)"));
		iTween.Stop(GameObject.Find("pipe (11)"));

		showad();
		
		// nexteffect adds the arrow effect only after the bounce ends.
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",5.55f, "y", -0.26f,"time",1f, "easetype", iTween.EaseType.easeOutBounce,
		                                                        "oncomplete","nexteffect","oncompletetarget",this.gameObject)
		                    );

		for(int i=1;i<=2;i++)
			GameObject.Find("subpar"+i).GetComponent<ParticleSystem>().Play();

		GameObject.Find("task5").GetComponent<AudioSource>().Play();
		GameObject.Find("task4").GetComponent<AudioSource>().Play();
	}
	void nexteffect()
	{
		GameObject.Find ("next").AddComponent<LeftArrowEffect> ();
	}
	void next()
	{
		// Loads Scene3 by name, so that scene must be in the build settings.
		Application.LoadLevel ("Scene3");
	}

	void Update () 
	{
	
	}
}
