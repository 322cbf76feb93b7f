using UnityEngine;

public class BlinkEffect : MonoBehaviour {

	float blinktime=0f;

	// Update is called once per frame
	void Update () {
		// Turns the sprite's alpha on and off every 0.3 s for as long as this component is on the
		// object.
		blinktime+=Time.deltaTime;
		if(blinktime>=.3f)
		{
			blinktime=0f;
			tk2dSprite sprite=GetComponent<tk2dSprite>();
			sprite.color=new Color(1f,1f,1f,sprite.color.a>0f ? 0f : 1f);
		}
	}
}
