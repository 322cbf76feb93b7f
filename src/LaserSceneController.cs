/*
 * Runs a laser-and-press station on a belt of gear sprites. The gears are paused and resumed as a
 * group to show the belt stopping and running. The player scrolls a row of 12 clock buttons with
 * next and back, then picks one; that index is stored in valueset, and the box row moves onto the
 * belt. Three levers must each be pulled. Each pull plays a particle effect, and when it ends a
 * flag is set; Update waits for all three flags, then moves the boxes to the laser. Boxes
 * boxlayer3, boxlayer2 and boxlayer1 are handled in turn through laser, machine and changesprite.
 * After the last one, a next button loads Scene6.
 */
using UnityEngine;

public class LaserSceneController : MonoBehaviour {
	/// <summary>
	/// a1 to a3 are set by the three particle-stop callbacks. aend makes Update's transition fire
	/// once.
	/// </summary>
	bool a1,a2,a3,aend;
	/// <summary>
	/// Static, so the chosen clock index can be read through the class name. changesprite uses it
	/// to pick sprite "watch"+valueset.
	/// </summary>
	public static int valueset;
	/// <summary>
	/// Index of the box being worked on. It counts down from 3, and moveitemahead ends the scene
	/// when it is 1.
	/// </summary>
	int counter;
	// Use this for initialization
	void Start () {
		valueset=1;
		a1=a2=a3=aend=false;
		counter=3;
		GameObject.Find("laser").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("machine").GetComponent<tk2dButton>().enabled=false;
		// The gears start paused, and clock() resumes them once a clock is chosen.
		beltstop();
		for(int i=1;i<=3;i++){
			GameObject.Find("liver"+i).GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("dr"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		}
		GameObject.Find("back").GetComponent<tk2dSprite>().color=new Color(1,1,1,0.5f);
		GameObject.Find("back").GetComponent<tk2dButton>().enabled=false;
	}

	void beltstart(){
		// Acts on gear1 to gear19. iTween.Pause and Resume only affect tweens already running on
		// those objects.
		for(int i=1;i<=19;i++){
			iTween.Resume(GameObject.Find("gear"+i));
		}
	}
	void beltstop(){
		for(int i=1;i<=19;i++){
			iTween.Pause(GameObject.Find("gear"+i));
		}
	}

	void next(){
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("back").GetComponent<tk2dButton>().enabled=false;
		// Each press moves the clock-face row by 1.5 units; next and back are turned off until the
		// move finishes so presses cannot pile up.
		iTween.MoveTo(GameObject.Find("objectsparent"), iTween.Hash("x",GameObject.Find("objectsparent").transform.position.x+1.5f
		                                                    ,"time",.2f,"easetype",iTween.EaseType.linear, "oncomplete","nextBtnfalse",
		                                                    "oncompletetarget",gameObject));
	}
	void nextBtnfalse(){
		GameObject.Find("back").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("back").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		if(GameObject.Find("back").GetComponent<ButtonEffect>()==null){
			GameObject.Find("back").AddComponent<ButtonEffect>();
		}
		
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=true;
		// The right limit is x ≥ 16.5. For example, a press at x = 15 moves the row to 16.5, after
		// which next is dimmed to about 0.43 alpha and disabled.
		if(GameObject.Find("objectsparent").transform.position.x>=16.5f){
			GameObject.Find("next").GetComponent<tk2dSprite>().color=new Color(1,1,1,0.42745098f);
			GameObject.Find("back").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
			GameObject.Find("next").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("back").GetComponent<tk2dButton>().enabled=true;
		}
	}

	void back(){
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("next").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		GameObject.Find("back").GetComponent<tk2dButton>().enabled=false;
		iTween.MoveTo(GameObject.Find("objectsparent"), iTween.Hash("x",GameObject.Find("objectsparent").transform.position.x-1.5f
		                                                         ,"time",.2f,"easetype",iTween.EaseType.linear, "oncomplete","backBtnfalse",
		                                                         "oncompletetarget",gameObject));
	}
	void backBtnfalse(){
		GameObject.Find("back").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=true;
		// The left limit is x between −0.81 and 0.81, so a row that moved back from 1.5 to 0 dims
		// and disables back.
		if(GameObject.Find("objectsparent").transform.position.x>=-0.81f){
			if(GameObject.Find("objectsparent").transform.position.x<=0.81f){
				GameObject.Find("back").GetComponent<tk2dSprite>().color=new Color(1,1,1,0.42745098f);
				GameObject.Find("next").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
				GameObject.Find("back").GetComponent<tk2dButton>().enabled=false;
				GameObject.Find("next").GetComponent<tk2dButton>().enabled=true;
			}}
	}

	/// <summary>
	/// Turns off all 12 clock buttons and the scrolling controls. It also stops any running scroll
	/// tween so the row stays still, then records the chosen index.
	/// </summary>
	void clock(int num){
		for(int i=1;i<=12;i++){
			GameObject.Find("clock"+i).GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("clock"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,0.5f);
			iTween.Stop(GameObject.Find("next"));
			iTween.Stop(GameObject.Find("back"));
			iTween.Stop(GameObject.Find("objectsparent"));
			GameObject.Find("next").GetComponent<tk2dSprite>().color=new Color(1,1,1,0.5f);
			GameObject.Find("back").GetComponent<tk2dSprite>().color=new Color(1,1,1,0.5f);
			GameObject.Find("next").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("back").GetComponent<tk2dButton>().enabled=false;
		}
		valueset=num;
		// The box row moves to x = 0 over 4 s with the belt running, and cameramove stops the belt
		// when it arrives.
		iTween.MoveTo(GameObject.Find("boxparent"),iTween.Hash("x",0.0f,"time",4f,"easetype",iTween.EaseType.linear,
		                                                  "oncomplete","cameramove","oncompletetarget",gameObject));
		GameObject.Find("beltani8").GetComponent<tk2dSpriteAnimator>().Play();
		beltstart();
	}
		
	void cameramove(){

		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",-2.39f ,"time",2f,"delay",0.1f,"easetype",iTween.EaseType.linear,
		                                                        "oncomplete","liverbtntrue","oncompletetarget",gameObject));
		GameObject.Find("beltani8").GetComponent<tk2dSpriteAnimator>().Stop();
		beltstop();
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	/// <summary>
	/// Only after the camera pan finishes can the three levers be pressed. Each dr hint sprite is
	/// shown with its lever.
	/// </summary>
	void liverbtntrue(){
		for(int i=1;i<=3;i++){
			GameObject.Find("liver"+i).GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("dr"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		}
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Each lever works only once: its button is disabled and its hint hidden.
	/// </summary>
	void liver(int num){
		GameObject.Find("liver"+num).GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("dr"+num).GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		// Rotating to −1080 degrees gives three full turns in 2 s, the same time as the Invoke
		// below.
		iTween.RotateTo(GameObject.Find("liver"+num), iTween.Hash("z",-1080f,"time",2f,"easeType",iTween.EaseType.linear));
		if(num==1){
			// The particle object's name ends with Scene2Controller.selcounter, so objects named
			// apar, bpar and cpar with that suffix must exist in this scene.
			GameObject.Find("apar"+Scene2Controller.selcounter).GetComponent<ParticleSystem>().Play();
			Invoke("parstop1",2);
		}
		if(num==2){
			GameObject.Find("bpar"+Scene2Controller.selcounter).GetComponent<ParticleSystem>().Play();
			Invoke("parstop2",2);
		}
		if(num==3){
			GameObject.Find("cpar"+Scene2Controller.selcounter).GetComponent<ParticleSystem>().Play();
			Invoke("parstop3",2);
		}
	}

	/// <summary>
	/// Stops the effect started by lever 1, and sets a1 so Update can detect when all three levers
	/// are done.
	/// </summary>
	void parstop1(){
		GameObject.Find("apar"+Scene2Controller.selcounter).GetComponent<ParticleSystem>().Stop();
		a1=true;
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	void parstop2(){
		GameObject.Find("bpar"+Scene2Controller.selcounter).GetComponent<ParticleSystem>().Stop();
		a2=true;
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	void parstop3(){
		GameObject.Find("cpar"+Scene2Controller.selcounter).GetComponent<ParticleSystem>().Stop();
		a3=true;
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Reached from Update's box-row move for the first box, and from againscenario for later
	/// boxes.
	/// </summary>
	void laserbtntrue1(){
		GameObject.Find("laser").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("lr1").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		GameObject.Find("beltani8").GetComponent<tk2dSpriteAnimator>().Stop();
		beltstop();
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	void laser(){
		GameObject.Find("laser").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("lr1").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("laserline").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		// The laser line sweeps in local x, and move1 runs when the sweep ends.
		iTween.MoveTo(GameObject.Find("laserline"), iTween.Hash("x",0.473f ,"time",2f,"islocal",true,"easetype",iTween.EaseType.linear,
		                                                      "oncomplete","move1","oncompletetarget",gameObject));
		GameObject.Find("beltani8").GetComponent<tk2dSpriteAnimator>().Stop();
	}

	void move1(){
		GameObject.Find("laserline").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		// Hides the line and moves it back to its start position so the next box's sweep begins in
		// the same place.
		GameObject.Find("laserline").transform.localPosition= new Vector2(-0.7236195f,-3.081534f);
		// The current box moves under the press while the belt runs, and machinebtntrue then stops
		// the belt and enables the press.
		iTween.MoveTo(GameObject.Find("boxlayer"+counter), iTween.Hash("x",3.59f ,"time",2f,"islocal",true,"easetype",iTween.EaseType.linear,
		                                                      "oncomplete","machinebtntrue","oncompletetarget",gameObject));	
		GameObject.Find("beltani8").GetComponent<tk2dSpriteAnimator>().Play();
		beltstart();
	}
	void machinebtntrue(){
		GameObject.Find("machine").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("lr2").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		GameObject.Find("beltani8").GetComponent<tk2dSpriteAnimator>().Stop();
		beltstop();
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	void machine(){
		// Brings the press down with a bounce. While the tween plays, the button is disabled so it
		// cannot fire twice.
		iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("y",.82f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,
		                                                      "oncomplete","changesprite","oncompletetarget",gameObject));	
		GameObject.Find("machine").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("lr2").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
	}
	void changesprite(){
		// Swaps the box sprite to "watch"+valueset, which uses the clock picked earlier.
		GameObject.Find("boxlayer"+counter).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("boxlayer"+counter).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("watch"+valueset));
		// Moves the box's first child to local (100,100), far from the box.
		GameObject.Find("boxlayer"+counter).transform.GetChild(0).transform.localPosition=new Vector2(100,100);
		iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("y",1.947494f,"delay",.2f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,
		                                                       "oncomplete","moveitemahead","oncompletetarget",gameObject));	
	}
	void moveitemahead(){
		GameObject.Find("beltani8").GetComponent<tk2dSpriteAnimator>().Play();
		beltstart();
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		// Box 1 is the last, so its exit ends the scene. Other boxes go on to againscenario, which
		// brings the next box in.
		if(counter==1){
			iTween.MoveTo(GameObject.Find("boxlayer"+counter), iTween.Hash("x",7.55f ,"delay",.1f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,
			                                                     "oncomplete","endscene","oncompletetarget",gameObject));	
		}else{
			iTween.MoveTo(GameObject.Find("boxlayer"+counter), iTween.Hash("x",7.55f ,"delay",.1f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,
			                                                     "oncomplete","againscenario","oncompletetarget",gameObject));	
		}
	}
	void againscenario(){
		beltstart();
		// Steps from 3 to 2 to 1. Each new box moves to the laser position, and laserbtntrue1
		// enables the laser again.
		counter--;
		if(counter>=1){
			iTween.MoveTo(GameObject.Find("boxlayer"+counter), iTween.Hash("x",-.8f ,"y",-1.758184f ,"delay",.1f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,
			                                                        "oncomplete","laserbtntrue1","oncompletetarget",gameObject));	
		}
	}
	 /// <summary>
	 /// Stops the belt, then slides the next button in with particles and sounds.
	 /// </summary>
	 public void endscene(){
		GameObject.Find("beltani8").GetComponent<tk2dSpriteAnimator>().Stop();
		beltstop();
		iTween.MoveTo(GameObject.Find("nextbtn"), iTween.Hash("x",5.088184f ,"y",-1.777328f ,"time",1f,"easetype",iTween.EaseType.easeOutBounce,
		                                           "oncomplete","nexteffect","oncompletetarget",gameObject));
		
		for(int i=1;i<=2;i++){
			GameObject.Find("subpar"+i).GetComponent<ParticleSystem>().Play();
		}
		GameObject.Find("task5").GetComponent<AudioSource>().Play();
		GameObject.Find("task4").GetComponent<AudioSource>().Play();
	}
	void nexteffect(){
		GameObject.Find("nextbtn").AddComponent<LeftArrowEffect>();
	}

	void nextbtn(){
		// Loads Scene6 by name, so a scene with that name must be in the build.
		Application.LoadLevel("Scene6");
	}

	
	// Update is called once per frame
	void Update () {
		// Polls every frame until all three levers have finished. Then the camera and box row both
		// move after a 0.5 s delay, and laserbtntrue1 runs when the row arrives.
		if(a1==true && a2==true && a3==true && aend==false){
			iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",4.62f,"time",2f,"delay",.5f,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("boxparent"),iTween.Hash("x",3.42f,"time",2f,"delay",.5f,"easetype",iTween.EaseType.linear,
			                                              "oncomplete","laserbtntrue1","oncompletetarget",gameObject));
			GameObject.Find("beltani8").GetComponent<tk2dSpriteAnimator>().Play();
			beltstart();
			// Without this flag, the moves would restart every frame, since a1 to a3 stay true.
			aend=true;
		}
	}
}
