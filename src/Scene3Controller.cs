/*
 * Runs the Scene3 sequence as a chain of iTween oncomplete messages, an Invoke and one coroutine.
 * Each step enables the button or drag for the next. The box from Scene2 arrives and is emptied,
 * and the machine cap starts a countdown. Three walls are then unlocked one at a time: the first
 * leads to a bottle choice that sets Scene2Controller.selcounter, the second to the heater steps,
 * and the third to the end of the scene. selcounter picks which numbered colour, particle and pipe
 * sprite objects are used.
 */
using UnityEngine;
using System.Collections;

public class Scene3Controller : MonoBehaviour {

	/// <summary>
	/// Public, so it is assigned in the Inspector; it shows each countdown value.
	/// </summary>
	public tk2dTextMesh countershow;
	/// <summary>
	/// Countdown value; Start sets it to 10 and counterstart runs it down to 0.
	/// </summary>
	int counter=0;
	/// <summary>
	/// Number of walls unlocked so far; each wallbtntrue call unlocks the next one.
	/// </summary>
	int wallcounter=0;
	/// <summary>
	/// Counts backscene calls: the first brings the heater back, later ones send it away.
	/// </summary>
	int heatercounter=0;
		// Use this for initialization
	void Start () 
	{
		TsAdsManager.InitializeAdmobInterstitial ();  
		heatercounter = 0;
		wallcounter = 0;
		counter=10;
		GameObject.Find ("machinecap").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("dr1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		// The box slides in and beltstop makes it draggable when it arrives.
		iTween.MoveTo (GameObject.Find ("box"), iTween.Hash ("x", -7.943683f, "time", 2f, "easetype", iTween.EaseType.linear,"oncomplete",
		                                                     "beltstop", "oncompletetarget", this.gameObject));
		// Shows the fill chosen by selcounter, which still holds the value from Scene2 because it
		// is static.
		GameObject.Find ("colorfill" + Scene2Controller.selcounter).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		for (int i=1; i<=4; i++) 
		{
			GameObject.Find ("bottlesel"+i).GetComponent<tk2dButton> ().enabled=false;
		}
		for (int i = 1; i <= 3; i++) 
		{
			GameObject.Find ("wall"+i).GetComponent<tk2dButton>().enabled=false;
		}

	}
	void machinetimer()
	{
		StartCoroutine (counterstart ());
	}
	/// <summary>
	/// Waits 0.1 s, then shows 9 down to 0 at 0.85 s steps, so about 8.6 s pass (0.1 + 10 × 0.85)
	/// before the countdown is hidden and a wall unlocks.
	/// </summary>
	IEnumerator counterstart()
	{
		yield return new WaitForSeconds (.1f);
		while (counter>0) 
		{
			counter--;
			countershow.text=counter.ToString();
			yield return new WaitForSeconds (.85f);
			
		}
		GameObject.Find ("coundownshow").transform.localPosition = new Vector2 (100f, 100f);
			// With wallcounter still 0, this unlocks wall1.
			wallbtntrue();
	}
	/* bottle work start */
	void bottlebtntrue()
	{
		// Runs after the camera pan from wall 1 and arms all four bottle choices.
		for(int i=1;i<=4;i++)
		{
			GameObject.Find("bottlesel"+i).GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("btr"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		}
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	void bottlesel(int num)
	{
		for(int i=1;i<=4;i++)
		{
			// Disabling every choice means only the first pick counts.
			GameObject.Find("bottlesel"+i).GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("btr"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		}
		// Stored in the static field so later steps here use this bottle's numbered particles and
		// fills.
		Scene2Controller.selcounter = num;
		// Both pipe sprites switch to pipeclr plus num from their own sprite collection.
		GameObject.Find("pipeclr1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("pipeclr1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pipeclr"+num));
		GameObject.Find("pipeclr2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("pipeclr2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pipeclr"+num));
		// pipeclr1 grows first and secondscale then grows pipeclr2; wall2 unlocks only after both
		// finish.
		iTween.ScaleTo(GameObject.Find("pipeclr1"),iTween.Hash("y",1f,"time", 2f, "easetype", iTween.EaseType.linear
		                                                           ,"oncomplete","secondscale"
		                                                           ,"oncompletetarget",this.gameObject));
	}

	void secondscale()
	{
		iTween.ScaleTo(GameObject.Find("pipeclr2"),iTween.Hash("y",1f,"time", 2f, "easetype", iTween.EaseType.linear
		                                                     ,"oncomplete","wallbtntrue"
		                                                     ,"oncompletetarget",this.gameObject));
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	/* bottle work end */

	/* scenario work start */
	void wallbtntrue()
	{
		// Incrementing first means calls 1, 2 and 3 unlock wall1, wall2 and wall3.
		wallcounter++;
		GameObject.Find("wall"+wallcounter).GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("wr"+wallcounter).GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	void wall(int num)
	{
		// Each wall button passes its number; every wall spins, then the next step depends on num.
		GameObject.Find("wall"+num).GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("wr"+num).GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		iTween.RotateTo (GameObject.Find ("wall" + num), iTween.Hash ("z", -1080f, "time", 2f, "easeType", iTween.EaseType.linear
		                                                              ));
		if(num==1)
		{
			iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 4.7f, "time", 3f, "easetype", iTween.EaseType.linear,"oncomplete",
			                                                     "bottlebtntrue", "oncompletetarget", this.gameObject));

				
		}
		if(num==2)
		{
			GameObject.Find("btlpar"+Scene2Controller.selcounter).GetComponent<ParticleSystem>().Play();
			// Invoke calls parstop by name after 2 seconds, letting the bottle particles run that
			// long.
			Invoke("parstop",2f);
		}
		if(num==3)
		{
			endscene();
		}
	}

	void parstop()
	{
		GameObject.Find("btlpar"+Scene2Controller.selcounter).GetComponent<ParticleSystem>().Stop();
		// The heater bounces down to y 0.4347595 and becomes draggable through heaterdg.
		iTween.MoveTo (GameObject.Find ("heater"), iTween.Hash ("y", 0.4347595f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete",
			                                                 "heaterdg", "oncompletetarget", this.gameObject));
	}

	void heaterdg()
	{
		GameObject.Find ("heater").AddComponent<DraggableSprite> ();
	
		// On a later arrival the jellyeffect already exists, so iTween.Resume restarts any paused
		// tweens on the heater instead of adding a second one.
		if(!GameObject.Find ("heater").GetComponent<jellyeffect> ())
			GameObject.Find ("heater").AddComponent<jellyeffect> ();
		else
			iTween.Resume(GameObject.Find ("heater"));

		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}


	/* scenario work end */

	void beltstop()
	{
		// Stops the belt animation and the tweens on liver1 to liver3, then makes the arrived box
		// draggable.
		GameObject.Find ("beltani6").GetComponent<tk2dSpriteAnimator> ().Stop ();
		for(int i=1;i<=3;i++)
		iTween.Stop (GameObject.Find ("liver"+i));
		GameObject.Find ("box").AddComponent<DraggableSprite> ();
		GameObject.Find ("box").AddComponent<jellyeffect> ();
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}

	/* box machine start */
	void machinebtntrue()
	{
		// Reached after outobj; arms the machine cap and shows its arrow.
		GameObject.Find ("machinecap").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find ("dr1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}

	void machinecap()
	{
		GameObject.Find ("machinecap").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("dr1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		// The cap closes to z 0, then machinetimer starts the countdown.
		iTween.RotateTo(GameObject.Find("machinecap"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete",
		                               "machinetimer", "oncompletetarget", this.gameObject));
	}

	public void boxrotate()
	{
		// Tips the box to -41.16; parplay empties it and parstop1 returns it upright.
		iTween.RotateTo(GameObject.Find("box"), iTween.Hash("z", -41.16f, "time", 1f, "easetype", iTween.EaseType.easeInOutElastic,"oncomplete",
		                                                    	"parplay", "oncompletetarget", this.gameObject));
	}

	void parplay()
	{
		GameObject.Find ("clrpar"+Scene2Controller.selcounter).GetComponent<ParticleSystem> ().Play ();
		// Scaling the fill to x 0 over 4 seconds empties it while the particles play; parstop1
		// stops them.
		iTween.ScaleTo(GameObject.Find("colorfill"+Scene2Controller.selcounter),iTween.Hash("x",0f,"y",1f,"time", 4f, "easetype", iTween.EaseType.linear
		                                                                    ,"oncomplete","parstop1","oncompletetarget",this.gameObject
		));
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	
	void parstop1()
	{

		GameObject.Find ("clrpar"+Scene2Controller.selcounter).GetComponent<ParticleSystem> ().Stop ();
		iTween.RotateTo (GameObject.Find ("box"), iTween.Hash ("z", 0f, "time", 1f, "easetype", iTween.EaseType.easeInOutElastic,"oncomplete",
		                                                        "outobj", "oncompletetarget", this.gameObject));
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}

	void outobj()
	{
		// The box leaves to x -11.3, then the machine cap is armed.
		iTween.MoveTo (GameObject.Find ("box"), iTween.Hash ("x", -11.3f, "time", 1f, "easetype", iTween.EaseType.linear,"oncomplete",
		                                                                    "machinebtntrue", "oncompletetarget", this.gameObject));
	}
	/* box machine end */
	
	public void backscene()
	{
		// First call: the heater returns to y 0.4347595 and heaterdg runs again. Second call: it
		// moves to (12.16183, 1.946643), and wallcounter goes from 2 to 3 to unlock wall3.
		heatercounter++;
		if(heatercounter==1)
		{
			iTween.MoveTo (GameObject.Find ("heater"), iTween.Hash ("y", 0.4347595f, "time", 1f, "easetype", iTween.EaseType.spring,"oncomplete",
			                                                                    "heaterdg", "oncompletetarget", this.gameObject));
			GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();	
		}		
		else
		{
			iTween.MoveTo (GameObject.Find ("heater"), iTween.Hash ("x", 12.16183f, "y", 1.946643f, "time", 1f, "easetype", iTween.EaseType.spring,"oncomplete",
			                                                      "", "oncompletetarget", this.gameObject));
			wallbtntrue();
		}

	}
	/// <summary>
	/// Reached from wall 3; brings in the next button, plays the two particles and both task
	/// sounds.
	/// </summary>
	public void endscene()
	{

		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",7.09f, "y", -0.34f,"time",1f,
		                                                        "easetype", iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",this.gameObject));
		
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
		// Loads Scene4 by name, so that scene must be in the build settings.
		Application.LoadLevel ("Scene4");
	}
	// Update is called once per frame
	void Update () 
	{

	}
}
