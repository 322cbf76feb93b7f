/*
 * Handles trigger contacts in two independent steps. A contact from an object tagged firetag
 * disables the heater's dragging and collider and parks the flame. It then restores the object's
 * sprite color and calls Scene3Controller.backscene. Separately, if this object is named clr1 to
 * clr4, the entering sprite gets a pipe color and Scene2Controller.selcounter records the slot.
 * Both steps can run on the same contact.
 */
using UnityEngine;

public class CollisionScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag =="firetag") {
			Destroy(GameObject.Find ("heater").GetComponent<DraggableSprite>());
			Destroy(GameObject.Find ("heater").GetComponent<BoxCollider>());
			Destroy(other.gameObject.GetComponent<BoxCollider>());
			// The flame is found by its child's name through GameObject.Find, so it must be the
			// only scene object with that name.
			string v_flame = other.gameObject.transform.GetChild(0).transform.name;
			iTween.Stop(GameObject.Find(v_flame));
			// The flame is moved to a fixed local offset rather than destroyed.
			GameObject.Find(v_flame).transform.localPosition = new Vector2(100,100);
			other.gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			
			GameObject.Find("Scene3").GetComponent<Scene3Controller>().backscene();
		}
		
		if (this.gameObject.transform.name =="clr1" ) {
			// Slot clr1 only swaps the sprite. Unlike the other slots, it leaves colorshow and
			// Arrow3 unchanged.
			other.gameObject.GetComponent<tk2dSprite>().SetSprite(other.gameObject.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pipe colour (1)"));
			Scene2Controller.selcounter =1;
			
		}
		if (this.gameObject.transform.name =="clr2") {
			// Slot and sprite numbers differ here: selcounter 2 shows pipe colour (3), while clr3
			// sets 3 and shows pipe colour (2).
			other.gameObject.GetComponent<tk2dSprite>().SetSprite(other.gameObject.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pipe colour (3)"));
			GameObject.Find("colorshow").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("colorshow").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			Scene2Controller.selcounter =2;
		}
		if (this.gameObject.transform.name =="clr3") {
			other.gameObject.GetComponent<tk2dSprite>().SetSprite(other.gameObject.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pipe colour (2)"));
			GameObject.Find("colorshow").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("colorshow").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			Scene2Controller.selcounter =3;
		}
		if (this.gameObject.transform.name =="clr4") {
			other.gameObject.GetComponent<tk2dSprite>().SetSprite(other.gameObject.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pipe colour (4)"));
			GameObject.Find("colorshow").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("colorshow").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			Scene2Controller.selcounter =4;
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	

	
}
