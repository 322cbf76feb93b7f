/*
 * Runs a scripted conveyor-belt sequence as a chain of iTween moves, where each tween's oncomplete
 * names the next method to run on this object. First, belt items arrive one by one and are made
 * draggable. Hint objects then lead into a camera pan to a parts area. There the pieces are
 * released in turn, and a tool is brought in twice: first with the "screu tite" sprite, then with
 * "grill". Two frames are swapped, and the scene ends with a next button that loads Scene5. A
 * single counter field is shared by the item phase and the piece phase, so these phases must run
 * in that order.
 */
using UnityEngine;

public class BeltSceneController : MonoBehaviour {

	/// <summary>
	/// Step counter. beltstop() moves it from 1 to 11 for items. cameramove() resets it to 0, and
	/// piecesDg() then moves it from 1 to 7 for pieces. moveframe() reads it to tell the first tool
	/// pass from the last.
	/// </summary>
	int counter;
	/// <summary>
	/// Stops the counter==6 hint tween from starting again if beltstop runs once more while counter
	/// is still 6.
	/// </summary>
	bool check;
	/// <summary>
	/// Same guard for the counter==4 tool entry in piecesDg.
	/// </summary>
	bool check1;
	/// <summary>
	/// Tool pass state. 0 is the first pass, 1 is the second; stoptool1 sets it back to 0 once the
	/// second pass has started leaving.
	/// </summary>
	int toolcounter;

	// Use this for initialization
	void Start () {
		toolcounter=0;
		check=false;
		check1=false;
		counter=0;	
		// Kicks off the chain. When item1 reaches the belt stop point, beltstop runs and counter
		// becomes 1.
		iTween.MoveTo(GameObject.Find("item1"), iTween.Hash("x",-8.743103f ,"time",2f,"easetype",iTween.EaseType.linear,
		                                          "oncomplete","beltstop","oncompletetarget",gameObject));
	}
	
	public void beltstop(){

		counter++;
		if(counter<6){
			GameObject.Find("beltani6").GetComponent<tk2dSpriteAnimator>().Stop();
			for(int i=1;i<=3;i++){
				iTween.Pause(GameObject.Find("liver"+i));
			}
			GameObject.Find ("item"+counter).AddComponent<DraggableSprite>();
			GameObject.Find ("item"+counter).AddComponent<ButtonEffect>();
			// Random.Range with int bounds excludes the maximum, so this picks one of random1 to
			// random14.
			GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		}
		// At 6, item6 is not released here. The hint1 path runs first, and hintreset brings item6
		// in with the belt running.
		if(counter==6 && check==false){
			iTween.MoveTo(GameObject.Find("hint1"), iTween.Hash("path",iTweenPath.GetPath("New Path 1"),
			                                          "time",3f,"easetype",iTween.EaseType.linear,
			                                          "oncomplete","hintreset","oncompletetarget",gameObject));

			iTween.ScaleTo(GameObject.Find("hint1"), iTween.Hash("x",0.7f,"y",0.7f,"time",2.7f,"delay",0.3f,"easetype",iTween.EaseType.linear,
			                                                     "oncomplete","","oncompletetarget",gameObject));
			check=true;
		}
		// Items 7 to 10 are released without stopping the belt animation or pausing the liver
		// tweens.
		if(counter>6 && counter<=10){
			GameObject.Find ("item"+counter).AddComponent<DraggableSprite>();
			GameObject.Find ("item"+counter).AddComponent<ButtonEffect>();
			GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		}
		// After item 10, counter 11 plays the second hint path, and its completion pans the camera
		// to the pieces area.
		if(counter==11){
			iTween.MoveTo(GameObject.Find("hint6"), iTween.Hash("path",iTweenPath.GetPath("New Path 2"),
			                                          "time",3f,"easetype",iTween.EaseType.linear,
			                                          "oncomplete","cameramove","oncompletetarget",gameObject));
			
			iTween.ScaleTo(GameObject.Find("hint6"), iTween.Hash("x",0.7f,"y",0.7f,"time",2.7f,"delay",0.3f,"easetype",iTween.EaseType.linear,
			                                                     "oncomplete","","oncompletetarget",gameObject));
		}
	}

	void hintreset(){
		iTween.MoveTo(GameObject.Find("item6"), iTween.Hash("x",-8.743103f ,"time",2f,"easetype",iTween.EaseType.linear,
		                                                          "oncomplete","itemdg6","oncompletetarget",gameObject));

		GameObject.Find("beltani6").GetComponent<tk2dSpriteAnimator>().Play();
		for(int i=1;i<=3;i++){
			iTween.Resume(GameObject.Find("liver"+i));
		}
	}
	void itemdg6(){
		// The liver tweens are stopped here, not paused as in beltstop, so later Resume calls have
		// nothing to resume.
		GameObject.Find("beltani6").GetComponent<tk2dSpriteAnimator>().Stop();
		for(int i=1;i<=3;i++){
			iTween.Stop(GameObject.Find("liver"+i));
		}
		GameObject.Find ("item6").AddComponent<DraggableSprite>();
		GameObject.Find ("item6").AddComponent<ButtonEffect>();
	}
	void cameramove(){
		iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x",4.64f ,"time",3f,"easetype",iTween.EaseType.linear,
		                                                        "oncomplete","piecesDg","oncompletetarget",gameObject));
		// Reset so piecesDg counts pieces from 1. The camera move's oncomplete makes the first
		// piecesDg call, which releases piece1.
		counter=0;
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}

	public void piecesDg(){
		counter++;
		if(counter<4){
			GameObject.Find ("piece"+counter).AddComponent<DraggableSprite>();
			GameObject.Find ("piece"+counter).AddComponent<ButtonEffect>();
			GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		}
		// At 4 (and again at 7), the tool comes in instead of a piece. Piece4 is released later,
		// by piecesnewdg, after the frame swap.
		if(counter==4 && check1==false){
			toolmovein();
			check1=true;
		}
		if(counter>4 && counter<=6){
			GameObject.Find ("piece"+counter).AddComponent<DraggableSprite>();
			GameObject.Find ("piece"+counter).AddComponent<ButtonEffect>();
			GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		}
		if(counter==7){
			toolmovein();
		}
	}

	void toolmovein(){
		// The "screu tite" sprite is set only on the first pass. On the second pass, changesprite
		// has already switched to "grill".
		if(toolcounter==0){
			GameObject.Find("tool1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("tool1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("screu tite"));
		}

		iTween.MoveTo(GameObject.Find("tool1"), iTween.Hash("x",6.257f ,"y",-2.246912f, "time",1f,"easetype",iTween.EaseType.spring,
		                                              "oncomplete","toolDg","oncompletetarget",gameObject));
	}

	void toolDg(){
		GameObject.Find ("tool1").AddComponent<DraggableSprite>();
		GameObject.Find ("tool1").AddComponent<jellyeffect>();
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}

	public void toolrot(){
		// A ping-pong rotation with a 0.01 s period makes the tool shake. The drill sound plays
		// only on the second pass, and stoptool1 ends both after 2 s.
		iTween.RotateTo(GameObject.Find("tool1"), iTween.Hash("z",5f,"loopType",iTween.LoopType.pingPong,"time",0.01f,"easeType",iTween.EaseType.linear));
		if(toolcounter==1){	GameObject.Find("drillsound").GetComponent<AudioSource>().Play();}
		Invoke("stoptool1",2f);
	}

    void stoptool1(){

        GameObject.Find("drillsound").GetComponent<AudioSource>().Stop();
        GameObject.Find("random" + Random.Range(1, 15)).GetComponent<AudioSource>().Play();
        iTween.Stop(GameObject.Find("tool1"));
        // Clears the tilt left by the stopped ping-pong rotation before the tool slides out.
        GameObject.Find("tool1").transform.localRotation = Quaternion.Euler(0, 0, 0);

        // Only one branch can run per call. toolcounter becomes 1 only later, in changesprite,
        // after the first exit tween completes.
        if (toolcounter == 0)
        {
            iTween.MoveTo(GameObject.Find("tool1"), iTween.Hash("x", 10.55f, "y", -2.246912f, "time", 1f, "easetype", iTween.EaseType.linear,
                                                      "oncomplete", "changesprite", "oncompletetarget", gameObject));
        }
        if (toolcounter == 1)
        {
            iTween.MoveTo(GameObject.Find("tool1"), iTween.Hash("x", 10.55f, "y", -2.246912f, "time", 1f, "easetype", iTween.EaseType.linear,
                                                      "oncomplete", "moveframe", "oncompletetarget", gameObject));
            toolcounter = 0;
        }
    }

	void changesprite(){
		GameObject.Find("tool1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("tool1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("grill"));
		// Goes from 0 to 1, so the tool re-enters at once with the new sprite.
		toolcounter++;
		if(toolcounter==1){
			toolmovein();
		}
	}
	void moveframe(){
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		// Counter is still 4 after the first tool cycle and 7 after the second. At 4, fmain1
		// leaves and fmain2 springs in. At 7, fmain2 leaves and the scene ends.
		if(counter==7){
			iTween.MoveTo(GameObject.Find("fmain2"),iTween.Hash("path",iTweenPath.GetPath("New Path 4 "),
			                                           "time",3f,"easetype",iTween.EaseType.linear,
			                                            "oncomplete","endscene","oncompletetarget",gameObject));
		}else{
			iTween.MoveTo(GameObject.Find("fmain1"),iTween.Hash("path",iTweenPath.GetPath("New Path 3 "),
			                                            "time",3f,"easetype",iTween.EaseType.linear,
			                                            "oncomplete","nextframe","oncompletetarget",gameObject));
		}
	}

	void nextframe(){
		iTween.MoveTo(GameObject.Find("fmain2"), iTween.Hash("x",4.745003f,"y",-2.274f ,"time",1f,"easetype",iTween.EaseType.spring,
		                                            "oncomplete","piecesnewdg","oncompletetarget",gameObject));
	}
	void piecesnewdg(){
		GameObject.Find ("piece4").AddComponent<DraggableSprite>();
		GameObject.Find ("piece4").AddComponent<ButtonEffect>();
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}

	public void endscene(){
		// Shows an ad, then slides the next button in and plays the finish particles and sounds.
		TsAdsManager.ShowUnityAd ();
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x",6.43f ,"y",-.63f ,"time",1f,"easetype",iTween.EaseType.easeOutBounce,
		                                           "oncomplete","nexteffect","oncompletetarget",gameObject));
		
		for(int i=1;i<=2;i++){
			GameObject.Find("subpar"+i).GetComponent<ParticleSystem>().Play();
		}
		GameObject.Find("task5").GetComponent<AudioSource>().Play();
		GameObject.Find("task4").GetComponent<AudioSource>().Play();
	}
	void nexteffect(){
		GameObject.Find("next").AddComponent<LeftArrowEffect>();
	}

	void next(){
		// Loads Scene5 by name, so a scene with that name must be in the build.
		Application.LoadLevel("Scene5");
	}
}
