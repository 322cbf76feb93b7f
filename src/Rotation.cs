using UnityEngine;

public class Rotation : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
		this.gameObject.transform.Rotate(new Vector3(0,0,5));
	
	 	// Turns once towards z = -15000 with no loop, so it stops when it arrives.
	 	iTween.RotateTo(this.gameObject,iTween.Hash("z",-15000f,"speed",20f,"easeType",iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
