/*
 * Scrolls the main texture horizontally and starts two named particle systems drawn at sorting
 * order 50. The offset is written to the shared material, so every renderer using it scrolls too.
 * OnDisable restores the offset saved in Start.
 */
using UnityEngine;

public class bgScrollling : MonoBehaviour {
 
	public float speed;
 
	private Vector2 savedOffset;
 
	// Use this for initialization
	void Start () 
	{
		savedOffset= GetComponent<Renderer>().sharedMaterial.GetTextureOffset ("_MainTex");
		GameObject.Find("collision").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("collision").GetComponent<ParticleSystem>().Play();
		GameObject.Find("partical1").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("partical1").GetComponent<ParticleSystem>().Play();
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Mathf.Repeat wraps the value into [0,1). For example, with speed 0.25 at 5 seconds, 1.25
		// wraps to 0.25.
		float x = Mathf.Repeat (Time.time * speed, 1);
		Debug.Log("X1 :"+x);
		Vector2 offset = new Vector2 (x,0);
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset ("_MainTex", offset);
	}
	
	void OnDisable ()
	{
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset ("_MainTex", savedOffset);
	}
}
