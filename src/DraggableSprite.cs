/*
 * Lets the player drag a tk2d sprite with the mouse and, depending on the loaded level, checks
 * whether it was dropped onto its target. OnMouseDown records the grab offset, raises the sprite,
 * pauses its iTween animations and shows guide sprites. OnMouseDrag moves the sprite and, once it
 * enters its target area, locks it in place, stops further dragging and calls that scene's
 * controller. OnMouseUp restores sort order, animation and start position and hides the guides.
 * Start must run before any drag so that myPos and Sortorder hold the values to return to.
 */
using UnityEngine;

/// <summary>
/// OnMouseDown, OnMouseDrag and OnMouseUp reach this object only through a collider, so Unity adds
/// a BoxCollider when this component is attached.
/// </summary>
[RequireComponent (typeof (BoxCollider))]
public class DraggableSprite : MonoBehaviour {
	/// <summary>
	/// Each is raised at the end of the matching mouse handler, after the level-specific checks
	/// have run.
	/// </summary>
	public event System.Action ActionDownEvent, ActionMoveEvent, ActionUpEvent;

	/// <summary>
	/// screenPoint is never assigned, so its z of 0 is the depth used to turn the mouse position
	/// into world space; offset is the gap between the sprite and that point at grab time.
	/// </summary>
	private Vector3 screenPoint, offset;
	/// <summary>
	/// Local position captured in Start; OnMouseUp moves the sprite back here.
	/// </summary>
	public Vector3 myPos;
	/// <summary>
	/// Sorting order read in Start and put back on release, after the drag raised it to 50.
	/// </summary>
	public int Sortorder;
	private int flag1=0, flag2=0,flagb=0;
	/// <summary>
	/// Snapshot of the dragged position: it is taken while flag1 is 0, and flag1 returns to 0 once
	/// the sprite moves away from it, so a new snapshot follows.
	/// </summary>
	public Vector3 Pos;
	void Start () {
		myPos = transform.localPosition;
		Sortorder = gameObject.GetComponent<tk2dSprite>().SortingOrder;
		}

	/// <summary>
	/// Example: a sprite at (3, 1) and a cursor at world (2.5, 1.2) give offset (0.5, -0.2); moving
	/// the cursor to (4, 0) then places the sprite at (4.5, -0.2), so the grab point stays under
	/// the cursor.
	/// </summary>
	void OnMouseDown(){
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint
                (new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
				
		// Order 50 draws the held sprite over the rest of the scene while it is dragged.
		gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
		// Freezes any iTween on this object so it does not pull against the drag; OnMouseUp
		// resumes it.
		iTween.Pause(gameObject);
		
		// GameObject.Find returns null when no object has that name, so every name looked up here
		// must exist in the loaded scene or the call throws.
		GameObject.Find("btndownsound").GetComponent<AudioSource>().Play();
		
		// Application.loadedLevel is the build index of the current scene; in each level block,
		// setting a guide sprite's alpha to 1 shows it while the matching object is held.
		if(Application.loadedLevel==1)
			{
			for(int i=1;i<=3;i++)
			{				
			if(gameObject.transform.name == "item"+i)
			{	
			GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			}
			}
			
			if(gameObject.transform.name == "box")
			{
				GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			}
			}
		
		
		if(Application.loadedLevel==2)
			{
			if(gameObject.transform.name == "box")
			{
				GameObject.Find("dr2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			}
			
			if(gameObject.transform.name == "heater")
			{
				GameObject.Find("flr1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
				GameObject.Find("flr2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
				GameObject.Find("flame").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			}			
			}
			
		// Level 3 shows the item's or piece's target at half alpha, as an outline of where it
		// belongs.
		if(Application.loadedLevel==3)
			{
			for(int i=1;i<=10;i++)
			{				
			if(gameObject.transform.name == "item"+i)
			{	
			GameObject.Find("hint"+i).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,.5f);
			}
			}
			for(int i=1;i<=6;i++)
			{
			if(gameObject.transform.name == "piece"+i)
			{
				GameObject.Find("f"+i).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,.5f);
				GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			}
			
			if(gameObject.transform.name == "tool1")
			{				
			GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			}
			}
			}
		
		if(Application.loadedLevel==5)
			{
			for(int j=1;j<=3;j++)
			{			
			if(gameObject.transform.name == "item"+j)
			{	
			GameObject.Find("dr1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			}
			
			for(int k=1;k<=2;k++)
			{
			if(gameObject.transform.name == "boxclose"+k)
			{
				GameObject.Find("dr2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			}
			
			}

			}
			}
			
		
			// The null check is needed because the event has no subscribers until another script
			// adds one.
			if (ActionDownEvent != null) {
                ActionDownEvent();
            }
				}
		
	void OnMouseDrag(){

		 Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
         Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		// z is fixed at -1 rather than taken from the cursor, which keeps the dragged sprite at
		// one depth.
		gameObject.transform.position = new Vector3 (curPosition.x,curPosition.y,-1f);
		
		
        if(flag1 == 0)
		{
		Pos = transform.position;
		flag1 =1;
		}
			if(Pos != transform.position)
			{
			flag1=0;
			flag2 = 0;
			}
			
		// Each level block tests whether the sprite now lies inside its target area; when the test
		// passes, the object is placed for good.
		if(Application.loadedLevel==3)
			{
			for(int i=1;i<=10;i++)
			{				
			if(gameObject.transform.name == "item"+i)
			{	
			// The target is an open square of ±0.5 around the hint: with the hint at (2, 1), an
			// item at (2.3, 0.6) is inside, but one at (2.5, 1) is not, because the bounds are
			// strict.
			if(GameObject.Find("item"+i).transform.position.x > GameObject.Find("hint"+i).transform.position.x - 0.5f
		&& GameObject.Find("item"+i).transform.position.y > GameObject.Find("hint"+i).transform.position.y - 0.5f
		&& GameObject.Find("item"+i).transform.position.x < GameObject.Find("hint"+i).transform.position.x + 0.5f
		&& GameObject.Find("item"+i).transform.position.y < GameObject.Find("hint"+i).transform.position.y + 0.5f){
			{
			// Hiding the item and fully showing the hint makes the piece appear in its slot.
			GameObject.Find("item"+i).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			GameObject.Find("hint"+i).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			// Removing this component and the collider ends dragging and mouse events for the
			// object, so the drop cannot repeat.
			Destroy(gameObject.GetComponent<DraggableSprite>());
			Destroy(gameObject.GetComponent<BoxCollider>());
			// Hands control to the BeltSceneController on Scene4.
			GameObject.Find("Scene4").GetComponent<BeltSceneController>().beltstop();	
			}
			}
			}
			}
			
			for(int i=1;i<=6;i++)
			{
			if(gameObject.transform.name == "piece"+i)
			{	
			if(GameObject.Find("piece"+i).transform.position.x > GameObject.Find("f"+i).transform.position.x - 0.5f
		&& GameObject.Find("piece"+i).transform.position.y > GameObject.Find("f"+i).transform.position.y - 0.5f
		&& GameObject.Find("piece"+i).transform.position.x < GameObject.Find("f"+i).transform.position.x + 0.5f
		&& GameObject.Find("piece"+i).transform.position.y < GameObject.Find("f"+i).transform.position.y + 0.5f){
			{
			GameObject.Find("piece"+i).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			GameObject.Find("f"+i).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			Destroy(gameObject.GetComponent<DraggableSprite>());
			Destroy(gameObject.GetComponent<BoxCollider>());
			GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			GameObject.Find("Scene4").GetComponent<BeltSceneController>().piecesDg();
			}
			}
			}
			}
			
			// The tool has a fixed world-space target rectangle, x 4.248 to 5.204 and y -2.609 to
			// -1.802, instead of a hint object.
			if(gameObject.transform.name == "tool1")
			{	
			if(gameObject.transform.position.x > 4.248f
		&& gameObject.transform.position.y > -2.609f
		&& gameObject.transform.position.x < 5.204f
		&& gameObject.transform.position.y < -1.802f)
		{
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		// Snaps to an exact local position, so the placed tool lines up wherever inside the
		// rectangle it was dropped.
		gameObject.transform.localPosition = new Vector2(4.753058f,-2.246912f);
		Destroy(gameObject.GetComponent<DraggableSprite>());
			Destroy(gameObject.GetComponent<BoxCollider>());
		gameObject.transform.localScale = new Vector2(1f,1f);
		GameObject.Find("Scene4").GetComponent<BeltSceneController>().toolrot();
		}			
			}
			}
			
		if(Application.loadedLevel==1)
			{
			for(int i=1;i<=3;i++)
			{
			if(gameObject.transform.name == "item"+i)
			{				
			
			// Example: item1 dropped at (-7, -2) passes, since -7.47 < -7 < -6.15 and -2.58 < -2 <
			// -1.10.
			if(gameObject.transform.position.x > -7.47f
		&& gameObject.transform.position.y > -2.58f
		&& gameObject.transform.position.x < -6.15f
		&& gameObject.transform.position.y < -1.10f)
		{
			
			GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			
			GameObject.Find("item"+i).GetComponent<tk2dSprite>().SortingOrder = 5;
			
			Destroy(gameObject.GetComponent<DraggableSprite>());
			Destroy(gameObject.GetComponent<BoxCollider>());
			// Passes the object's name, item1 to item3, so the controller knows which item
			// arrived.
			GameObject.Find("Scene2").GetComponent<Scene2Controller>().moveitem(gameObject.transform.name);
			}
			}
			}
			
			if(gameObject.transform.name == "box")
			{	
			if(gameObject.transform.position.x > 5.71f
		&& gameObject.transform.position.y > -3.14f
		&& gameObject.transform.position.x < 9.57f
		&& gameObject.transform.position.y < .39f)
		{
		
		GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		
		// The box snaps to a fixed local spot inside its drop rectangle before Scene2Controller
		// takes over.
		gameObject.transform.localPosition = new Vector2(7.559302f,-1.221714f);
		Destroy(gameObject.GetComponent<DraggableSprite>());
			Destroy(gameObject.GetComponent<BoxCollider>());
		GameObject.Find("Scene2").GetComponent<Scene2Controller>().outbox();
		}			
			}
			}
			
		if(Application.loadedLevel ==2)
			{
			if(gameObject.transform.name == "box")
			{
			
			if(gameObject.transform.position.x > -4.85f
		&& gameObject.transform.position.y > -0.97f
		&& gameObject.transform.position.x < -0.72f
		&& gameObject.transform.position.y < 1.51f)
		{
			
			GameObject.Find("dr2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			gameObject.transform.localPosition = new Vector2(-4.953575f,0.8473237f);
			Destroy(gameObject.GetComponent<DraggableSprite>());
			Destroy(gameObject.GetComponent<BoxCollider>());
			gameObject.transform.localScale = new Vector2(1f,1f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 2;
			GameObject.Find("Scene3").GetComponent<Scene3Controller>().boxrotate();
			}
			}
			}
			
		if(Application.loadedLevel ==5)
			{
			for(int i=1;i<=3;i++)
			{	
			if(gameObject.transform.name == "item"+i)
			{				
			if(GameObject.Find("item"+i).transform.position.x > GameObject.Find("hint"+i).transform.position.x - 0.5f
		&& GameObject.Find("item"+i).transform.position.y > GameObject.Find("hint"+i).transform.position.y - 0.5f
		&& GameObject.Find("item"+i).transform.position.x < GameObject.Find("hint"+i).transform.position.x + 0.5f
		&& GameObject.Find("item"+i).transform.position.y < GameObject.Find("hint"+i).transform.position.y + 0.5f){

			
			GameObject.Find("hint"+i).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			GameObject.Find("dr1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			
			// Lifts the hint 1 unit, then tweens it back down to its old local y, starting after
			// 0.1 s and taking 1 s with a bounce; a hint at local y -1 starts at 0 and drops back
			// to -1.
			float old = GameObject.Find("hint"+i).transform.localPosition.y;
			GameObject.Find("hint"+i).transform.localPosition = new Vector2(GameObject.Find("hint"+i).transform.localPosition.x,old +1f);
			iTween.MoveTo(GameObject.Find("hint"+i),iTween.Hash(
		"y",old,
		"time",1f,
		"delay",.1f,
		"islocal",true,
		"easetype",iTween.EaseType.easeOutBounce));
		
			// The item moves to a fixed local spot at full scale before ItemPlacementScene
			// continues.
			gameObject.transform.localPosition = new Vector2(-5.49f,-1.59563f);
			gameObject.transform.localScale = new Vector2(1f,1f);
			Destroy(gameObject.GetComponent<DraggableSprite>());
			Destroy(gameObject.GetComponent<BoxCollider>());
			GameObject.Find("Scene6").GetComponent<ItemPlacementScene>().itemmove();
			}
			}
			}
			
			// boxclose1 and boxclose2 use the same ±0.5 square test against boxhint1 and boxhint2,
			// with the same bounce on success.
			for(int i=1;i<=2;i++)
			{	
			if(gameObject.transform.name == "boxclose"+i)
			{				
			if(GameObject.Find("boxclose"+i).transform.position.x > GameObject.Find("boxhint"+i).transform.position.x - 0.5f
		&& GameObject.Find("boxclose"+i).transform.position.y > GameObject.Find("boxhint"+i).transform.position.y - 0.5f
		&& GameObject.Find("boxclose"+i).transform.position.x < GameObject.Find("boxhint"+i).transform.position.x + 0.5f
		&& GameObject.Find("boxclose"+i).transform.position.y < GameObject.Find("boxhint"+i).transform.position.y + 0.5f){
			
			
			GameObject.Find("boxhint"+i).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			GameObject.Find("dr2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			
			float old = GameObject.Find("boxhint"+i).transform.localPosition.y;
			GameObject.Find("boxhint"+i).transform.localPosition = new Vector2(GameObject.Find("boxhint"+i).transform.localPosition.x,old +1f);
			iTween.MoveTo(GameObject.Find("boxhint"+i),iTween.Hash(
		"y",old,
		"time",1f,
		"delay",.1f,
		"islocal",true,
		"easetype",iTween.EaseType.easeOutBounce));
			
			gameObject.transform.localPosition = new Vector2(-.27f,-1.48f);
			GameObject.Find("boxclose"+i).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			gameObject.transform.localScale = new Vector2(1f,1f);
			Destroy(gameObject.GetComponent<DraggableSprite>());
			Destroy(gameObject.GetComponent<BoxCollider>());
			GameObject.Find("Scene6").GetComponent<ItemPlacementScene>().itementer();
			}
			}
			}
			}
			
		// Runs on every drag frame, including the one on which the object was placed.
		if (ActionMoveEvent != null) {
            ActionMoveEvent();
        }
	}
	
	/// <summary>
	/// Undoes OnMouseDown: it shows the cursor, restores sorting order and iTween animation,
	/// returns the sprite to myPos and hides the guides shown on grab.
	/// </summary>
	void OnMouseUp(){
		Cursor.visible = true;
		gameObject.GetComponent<tk2dSprite>().SortingOrder = Sortorder;
		iTween.Resume(gameObject);
		// A release outside every target therefore leaves the sprite where it started.
		gameObject.transform.localPosition = myPos;
		
		// Each level block sets to alpha 0 the same guides that OnMouseDown showed.
		if(Application.loadedLevel==1)
			{
			for(int i=1;i<=3;i++)
			{
			if(gameObject.transform.name == "item"+i)
			{				
			GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			}
			
			if(gameObject.transform.name == "box")
			{
				GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			}
		
		if(Application.loadedLevel==2)
			{
			if(gameObject.transform.name == "box")
			{
				GameObject.Find("dr2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			
			if(gameObject.transform.name == "heater")
			{
				GameObject.Find("flr1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
				GameObject.Find("flr2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
				GameObject.Find("flame").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			}
			
		if(Application.loadedLevel==3)
			{	
			for(int i=1;i<=10;i++)
			{				
			if(gameObject.transform.name == "item"+i)
			{	
			GameObject.Find("hint"+i).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			}
			for(int i=1;i<=6;i++)
			{				
			if(gameObject.transform.name == "piece"+i)
			{	
			GameObject.Find("f"+i).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			
			if(gameObject.transform.name == "tool1")
			{				
			GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			}
			}
			
		if(Application.loadedLevel==5)
			{
			for(int j=1;j<=3;j++)
			{				
			if(gameObject.transform.name == "item"+j)
			{	
			GameObject.Find("dr1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			
			for(int k=1;k<=2;k++)
			{				
			if(gameObject.transform.name == "boxclose"+k)
			{	
			GameObject.Find("dr2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			
			}
			
			}
			}
			
			if (ActionUpEvent != null) {
                ActionUpEvent();
            }
			
			
	}
}
