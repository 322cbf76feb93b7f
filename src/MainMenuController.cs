/*
 * Runs the main menu: it starts looping rotations on the needle, hand and title sprites, plays the
 * logo on first entry or slides the buttons in otherwise, and keeps background music going.
 * StartMenuObjects chains its tweens through oncomplete callbacks, first rateusagain and then
 * btneffect, which attaches the arrow-effect components to the buttons. play and rateus load
 * Scene2 or call the rating service.
 */
using UnityEngine;

public class MainMenuController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		Screen.fullScreen = false;
		
		// -1080 is three full turns, and the loop restarts the spin each time it ends.
		iTween.RotateTo(GameObject.Find("niddle3"),iTween.Hash("z",-1080f,"loopType",iTween.LoopType.loop,"speed",15f,"easeType",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand"),iTween.Hash("z",5f,"loopType",iTween.LoopType.pingPong,"speed",15f,"easeType",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("name"),iTween.Hash("z",5f,"loopType",iTween.LoopType.pingPong,"speed",15f,"easeType",iTween.EaseType.linear));
		
 		// The logo runs only while GameManager's flag is still false; setting it true first means
 		// a later return to this scene goes straight to the menu.
 		if(!GameManager.Instance.b_IsFirstTime)
		{
			GameManager.Instance.b_IsFirstTime = true;
			GameObject.Find("LogoObject").GetComponent<Logo>().StartLogo();
		}
		else
		{
			GameObject.Find("MainMenu").transform.position = new Vector2(0f,0f);
			StartMenuObjects();
		}	
		
		// Checked first so that coming back to the menu does not restart music that is already
		// playing.
		if(!GameObject.Find("bgsound").GetComponent<AudioSource>().isPlaying)
		{
		GameObject.Find("bgsound").GetComponent<AudioSource>().Play();
		}
	}
	
	public void StartMenuObjects()
	{
	iTween.MoveTo(GameObject.Find("play"),iTween.Hash(
		"x",-.29f,
		"y",-2.47f,
		"time",1f,
		"easetype",iTween.EaseType.spring));
	iTween.MoveTo(GameObject.Find("rateus"),iTween.Hash(
		"x",-.29f,
		"y",-2.47f,
		"time",1f,
		"easetype",iTween.EaseType.spring,
		"oncomplete","rateusagain",
		"oncompletetarget",gameObject));
	}
	
	void rateusagain()
	{
	iTween.MoveTo(GameObject.Find("rateus"),iTween.Hash(
		"x",-.2161001f,
		"y",-1.71f,
		"time",1f,


		
		"easetype",iTween.EaseType.spring,
		"oncomplete","btneffect",
		"oncompletetarget",gameObject));
	}
	
	void nameefect()
	{
	
	GameObject.Find("name").AddComponent<DownArrowEffect>();
	
	iTween.MoveTo(GameObject.Find("play"),iTween.Hash(
		"x",.5554827f,
		"y",.388192f,
		"time",1f,
		"easetype",iTween.EaseType.easeOutBounce));
	iTween.MoveTo(GameObject.Find("rateus"),iTween.Hash(
		"x",-.3983821f,
		"y",-.3270019f,
		"time",1f,
		"delay",.1f,
		"easetype",iTween.EaseType.easeOutElastic,
		"oncomplete","btneffect",
		"oncompletetarget",gameObject));	
	}
	
	void btneffect()
	{
	
	GameObject.Find("play").AddComponent<LeftArrowEffect>();
	GameObject.Find("rateus").AddComponent<rightarrow>();
	}
	
	void play()
	{
	Application.LoadLevel("Scene2");
	}
	
	void rateus()
	{
	TsAdsManager.RateUs();
	}
	
	// Update is called once per frame
	void Update () {
		// Reapplied every frame, so the screen stays in left landscape.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
