using UnityEngine;

public class TimeHandler : MonoBehaviour {
	
	tk2dTextMesh timer;
	/// <summary>
	/// Only f_Seconds has a starting value (50); the other two start at 0.
	/// </summary>
	public float f_Munites, f_Miliseconds, f_Seconds = 50;

	// Use this for initialization
	void Start () 
	{
		timer = this.gameObject.GetComponent<tk2dTextMesh>();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
