using UnityEngine;

public class Logo : MonoBehaviour {

	/// <summary>
	/// Shows the logo for two seconds on the first menu visit, then brings the menu in as a later
	/// visit does.
	/// </summary>
	public void StartLogo()
	{
	gameObject.transform.position = new Vector2(0f,0f);
	Invoke("endlogo",2f);
	}
	
	void endlogo()
	{
	// Parked off screen at 100,100, as the other scripts hide objects.
	gameObject.transform.position = new Vector2(100f,100f);
	GameObject.Find("MainMenu").transform.position = new Vector2(0f,0f);
	GameObject.Find("MainMenu").GetComponent<MainMenuController>().StartMenuObjects();
	}
}
