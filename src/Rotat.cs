using UnityEngine;

public class Rotat : MonoBehaviour {

	public float speed=60f;

	// Update is called once per frame
	void Update () {
		// Turns in Update rather than through iTween, so destroying this component stops the
		// object where it is.
		transform.Rotate(new Vector3(0,0,-speed*Time.deltaTime));
	}
}
