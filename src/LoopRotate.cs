using UnityEngine;

public class LoopRotate : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
		this.gameObject.transform.Rotate(new Vector3(0,0,0));
		// Turns to z = -1080 (three full turns) at 45 units of speed, then restarts the loop from
		// the start.
		iTween.RotateTo(this.gameObject,iTween.Hash("z",-1080f,"loopType",iTween.LoopType.loop,"speed",45f,"easeType",iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
