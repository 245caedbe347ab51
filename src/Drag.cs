/*
 * Lets the player drag a sprite with the mouse: most objects follow the pointer and glide back to
 * where they were picked up, while the object named "knife" is held to a cut line taken from the
 * FruitCutting list on objFruit. OnMouseDown stores the start position, raises the sorting order
 * and works out the grab offset, which OnMouseDrag then adds to each pointer position. For the
 * knife, OnMouseDrag checks the current cut's start and end against the pointer, shows cut-piece
 * sprites and advances the shared GameManager.Instance.cutNum. OnMouseUp tweens other objects home
 * or hides the knife's pointers. Each handler ends by raising its matching event.
 */
using UnityEngine;
using System;
using System.Collections;
using Facebook;
/// <summary>
/// OnMouseDown, OnMouseDrag and OnMouseUp only fire for objects with a collider, so the attribute
/// makes sure one is present.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
	/// <summary>
	/// Only x and y are filled in OnMouseDown; OnMouseUp tweens non-knife objects back to these two
	/// values.
	/// </summary>
	Vector3 initialPos = new Vector3();
	/// <summary>
	/// Its z is the depth passed to ScreenToWorldPoint on press and on drag, so the offset and
	/// later positions use the same depth.
	/// </summary>
	Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the object and the pointer at press time. For example, object at
	/// (1,2) and pointer at (0.5,2) gives (0.5,0); if the pointer then moves to (0.7,2.3), the
	/// object goes to (1.2,2.3) instead of jumping under the cursor.
	/// </summary>
	Vector3 offset;
	int oldSortingOrder;
	/// <summary>
	/// Fruit whose FruitCutting.arrObject holds one entry per cut; while it is null, dragging the
	/// knife moves nothing.
	/// </summary>
	public GameObject objFruit;
	int i=13;
	#region Events
	/// <summary>
	/// Each event is null until something subscribes, so the handlers check it before invoking;
	/// they fire after the handler's own work.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	#endregion

	private void OnMouseDown()
	{	
		UnityEngine.Debug.Log("in finaaaaaaal scene");
			initialPos.x=this.transform.position.x;
			initialPos.y=this.transform.position.y;

		// The old order is kept before the object is lifted to order 20, which draws it above the
		// other sprites while it is held.
		oldSortingOrder = this.gameObject.renderer.sortingOrder;
		this.gameObject.renderer.sortingOrder = 20;
		// The offset must be set here, before the first OnMouseDrag, because every drag position
		// adds it.
		offset = this.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}
	/// <summary>
	/// Switches obj between opaque and fully transparent every 0.3 seconds, three times, ending
	/// transparent after about 1.8 seconds; obj must carry a tk2dSprite.
	/// </summary>
	private IEnumerator indicatorBlinking(GameObject obj){
		obj.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		yield return new WaitForSeconds(0.3f);
		obj.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		yield return new WaitForSeconds(0.3f);
		obj.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		yield return new WaitForSeconds(0.3f);
		obj.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		yield return new WaitForSeconds(0.3f);
		obj.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		yield return new WaitForSeconds(0.3f);
		obj.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
	}
	void OnMouseDrag()
	{	
		Debug.Log("Mouse Dragged");
		Vector3 currentScreenSpace = new Vector3(Input.mousePosition.x, Input.mousePosition.y,screenPoint.z);
		// Pointer position in world space plus the grab offset; non-knife objects move straight to
		// it.
		Vector3 currentPos = Camera.main.ScreenToWorldPoint(currentScreenSpace)+offset;
		// The knife is recognised by comparing with the object GameObject.Find returns for
		// "knife"; any other object takes the free-drag branch.
		if(this.gameObject == GameObject.Find("knife")){
			Debug.Log("Cut number :"+GameManager.Instance.cutNum);
			if(objFruit != null){
				// The shared cutNum picks the active cut entry, so it must stay below
				// arrObject.Count; isVertical chooses the axis the knife runs along.
				if(objFruit.GetComponent<FruitCutting>().arrObject[GameManager.Instance.cutNum].isVertical == true){//for vertical cut cases	
					Debug.Log("Its Vertical");
					GameObject.Find("horizontalPointer").renderer.enabled = false;
					GameObject.Find("verticlePointer").renderer.enabled = true;
					// Vertical cuts run downward. With startPos 1.0 and EndPos -0.5, a pointer at
					// y 1.2 leaves the knife in place, y 0.3 puts it at (-1.536485, 0.3), and y
					// -0.6 finishes the cut.
					if(currentPos.y <= objFruit.GetComponent<FruitCutting>().arrObject[GameManager.Instance.cutNum].startPos){
						this.gameObject.transform.position = new Vector2(-1.536485f, currentPos.y);
						if(currentPos.y <= objFruit.GetComponent<FruitCutting>().arrObject[GameManager.Instance.cutNum].EndPos){
							
							GameManager.Instance.isFruitCutted = true;
							// The knife is turned 90 degrees once a vertical cut finishes; the
							// last horizontal cut of some fruits sets it back to 0.
							GameObject.Find("knife").transform.rotation = Quaternion.Euler(0,0,90);
							GameObject.Find("horizontalPointer").renderer.enabled = false;
							GameObject.Find("verticlePointer").renderer.enabled = false;
							// Only the first cut swaps the whole-fruit sprite for two halves,
							// matched by the fruit's object name.
							if(GameManager.Instance.cutNum == 0){
								if(objFruit==GameObject.Find("Stawbery")){
									GameObject.Find("StawberyFull").renderer.enabled = false;
									GameObject.Find("StawberyCut1").renderer.enabled = true;
									GameObject.Find("StawberyCut2").renderer.enabled = true;
								}
								if(objFruit==GameObject.Find("Peach")){
									GameObject.Find("PeachFull").renderer.enabled = false;
									GameObject.Find("PeachCut1").renderer.enabled = true;
									GameObject.Find("PeachCut2").renderer.enabled = true;
								}
								if(objFruit==GameObject.Find("Apple")){
									GameObject.Find("AppleFull").renderer.enabled = false;
									GameObject.Find("AppleCut1").renderer.enabled = true;
									GameObject.Find("AppleCut2").renderer.enabled = true;
								}
								if(objFruit==GameObject.Find("Mango")){
									GameObject.Find("MangoFull").renderer.enabled = false;
									GameObject.Find("MangoCut1").renderer.enabled = true;
									GameObject.Find("MangoCut2").renderer.enabled = true;
								}
							}
							GameManager.Instance.cutNum++;
							// cutNum+1 <= Count is the same as cutNum < Count, meaning another
							// entry exists. With Count 2, after the first cut cutNum is 1 and 2 <=
							// 2 holds, so the knife jumps to x = startPos and y = yPos of the next
							// entry.
							if((GameManager.Instance.cutNum+1) <= objFruit.GetComponent<FruitCutting>().arrObject.Count){	
								Debug.Log("Fruit partially cutted: some cuts remaining");	
								GameObject.Find("knife").transform.position = new Vector2(objFruit.GetComponent<FruitCutting>().arrObject[GameManager.Instance.cutNum].startPos,objFruit.GetComponent<FruitCutting>().arrObject[GameManager.Instance.cutNum].yPos);
							}
							 // Removing this component ends dragging after a finished cut; Unity
							 // destroys it at the end of the frame, so the move event below still
							 // fires this time.
							 Destroy (this.gameObject.GetComponent<Drag>());
						}
					}
				}
				else{//for horternal cuts
					Debug.Log("Its Horizontal");
					GameObject.Find("horizontalPointer").renderer.enabled = true;
					GameObject.Find("verticlePointer").renderer.enabled = false;
					// Horizontal cuts run rightward: the knife follows only once the pointer x
					// reaches startPos, its y is fixed to the entry's yPos, and the cut finishes
					// when x reaches EndPos.
					if(currentPos.x >= objFruit.GetComponent<FruitCutting>().arrObject[GameManager.Instance.cutNum].startPos){
						this.gameObject.transform.position = new Vector2(currentPos.x, objFruit.GetComponent<FruitCutting>().arrObject[GameManager.Instance.cutNum].yPos);
						if(currentPos.x >= objFruit.GetComponent<FruitCutting>().arrObject[GameManager.Instance.cutNum].EndPos){
							
							GameManager.Instance.isFruitCutted = true;
							GameObject.Find("horizontalPointer").renderer.enabled = false;
							GameObject.Find("verticlePointer").renderer.enabled = false;
							// cutNum is still the index of the cut just finished, so this chain
							// picks which piece sprites appear for that step. Strawberry and peach
							// set their fully-cut flags at index 1, apple at index 2, and banana
							// hides its whole sprite at index 4.
							if(GameManager.Instance.cutNum == 0){
								if(objFruit == GameObject.Find("Banana")){
									GameObject.Find("BananaCut1").renderer.enabled = true;
									this.gameObject.transform.position = new Vector2(currentPos.x, objFruit.GetComponent<FruitCutting>().arrObject[GameManager.Instance.cutNum].yPos);
								}
							}
							else if(GameManager.Instance.cutNum == 1){
								if(objFruit == GameObject.Find("Stawbery")){
									GameObject.Find("StawberyCut1").renderer.enabled = false;
									GameObject.Find("StawberyCut2").renderer.enabled = false;
									GameObject.Find("StawberyCut3").renderer.enabled = true;
									GameObject.Find("StawberyCut4").renderer.enabled = true;
									GameObject.Find("StawberyCut5").renderer.enabled = true;
									GameObject.Find("StawberyCut6").renderer.enabled = true;
									GameManager.Instance.isStawberyFullyCutted = true;
									GameManager.Instance.isFruitCutted = true;
									GameObject.Find("knife").transform.rotation = Quaternion.Euler(0,0,0);
								}
								else if(objFruit==GameObject.Find("Peach")){
									GameObject.Find("PeachCut1").renderer.enabled = false;
									GameObject.Find("PeachCut2").renderer.enabled = false;
									GameObject.Find("PeachCut3").renderer.enabled = true;
									GameObject.Find("PeachCut4").renderer.enabled = true;
									GameObject.Find("PeachCut5").renderer.enabled = true;
									GameObject.Find("PeachCut6").renderer.enabled = true;
									GameManager.Instance.isPeachFullyCutted = true;
									GameManager.Instance.isFruitCutted = true;
									GameObject.Find("knife").transform.rotation = Quaternion.Euler(0,0,0);
								}
								else if(objFruit==GameObject.Find("Apple")){
									GameObject.Find("AppleCut1").renderer.enabled = false;
									GameObject.Find("AppleCut2").renderer.enabled = false;
									GameObject.Find("AppleCut3").renderer.enabled = true;
									GameObject.Find("AppleCut4").renderer.enabled = true;
									GameObject.Find("AppleCut5").renderer.enabled = true;
									GameObject.Find("AppleCut6").renderer.enabled = true;
									GameObject.Find("AppleCut7").renderer.enabled = true;
									GameObject.Find("AppleCut8").renderer.enabled = true;
									this.gameObject.transform.position = new Vector2(currentPos.x, objFruit.GetComponent<FruitCutting>().arrObject[GameManager.Instance.cutNum].yPos);
								}
								else if(objFruit==GameObject.Find("Mango")){
									GameObject.Find("MangoCut1").renderer.enabled = false;
									GameObject.Find("MangoCut2").renderer.enabled = false;
									GameObject.Find("MangoCut7").renderer.enabled = true;
									GameObject.Find("MangoCut8").renderer.enabled = true;
									GameObject.Find("MangoCut9").renderer.enabled = true;
									GameObject.Find("MangoCut10").renderer.enabled = true;
									GameObject.Find("MangoCut5").renderer.enabled = true;
									GameObject.Find("MangoCut6").renderer.enabled = true;
									GameObject.Find("MangoCut3").renderer.enabled = true;
									GameObject.Find("MangoCut4").renderer.enabled = true;
									// MangoCut6 and MangoCut10 are given y -0.96 here; the next
									// mango cut moves them to -1.016652.
									GameObject.Find("MangoCut6").transform.localPosition = new Vector2(GameObject.Find("MangoCut6").transform.position.x,-0.96f);
									GameObject.Find("MangoCut10").transform.localPosition = new Vector2(GameObject.Find("MangoCut10").transform.position.x,-0.96f);
									this.gameObject.transform.position = new Vector2(currentPos.x, objFruit.GetComponent<FruitCutting>().arrObject[GameManager.Instance.cutNum].yPos);
								}
								else if(objFruit ==GameObject.Find("Banana")){
									GameObject.Find("BananaCut2").renderer.enabled = true;
									this.gameObject.transform.position = new Vector2(currentPos.x, objFruit.GetComponent<FruitCutting>().arrObject[GameManager.Instance.cutNum].yPos);
								}
							}
							else if(GameManager.Instance.cutNum == 2){
								if(objFruit==GameObject.Find("Apple")){
									GameObject.Find("AppleCut1").renderer.enabled = false;
									GameObject.Find("AppleCut2").renderer.enabled = false;
									GameObject.Find("AppleCut3").renderer.enabled = true;
									GameObject.Find("AppleCut4").renderer.enabled = true;
									GameObject.Find("AppleCut5").renderer.enabled = true;
									GameObject.Find("AppleCut6").renderer.enabled = true;
									GameObject.Find("AppleCut7").renderer.enabled = true;
									GameObject.Find("AppleCut8").renderer.enabled = true;
									GameManager.Instance.isAppleFullyCutted = true;
									GameObject.Find("knife").transform.rotation = Quaternion.Euler(0,0,0);
								}
								else if(objFruit==GameObject.Find("Mango")){
									GameObject.Find("MangoCut5").renderer.enabled = true;
									GameObject.Find("MangoCut6").renderer.enabled = true;
									GameObject.Find("MangoCut6").transform.localPosition = new Vector2(GameObject.Find("MangoCut6").transform.position.x,-1.016652f);
									GameObject.Find("MangoCut10").transform.localPosition = new Vector2(GameObject.Find("MangoCut10").transform.position.x,-1.016652f);
									this.gameObject.transform.position = new Vector2(currentPos.x, objFruit.GetComponent<FruitCutting>().arrObject[GameManager.Instance.cutNum].yPos);
								}
								else if(objFruit ==GameObject.Find("Banana")){
									GameObject.Find("BananaCut3").renderer.enabled = true;
									this.gameObject.transform.position = new Vector2(currentPos.x, objFruit.GetComponent<FruitCutting>().arrObject[GameManager.Instance.cutNum].yPos);
								}
							}
							else if(GameManager.Instance.cutNum == 3){
								if(objFruit==GameObject.Find("Mango")){
									GameObject.Find("MangoCut1").renderer.enabled = false;
									GameObject.Find("MangoCut2").renderer.enabled = false;
									GameObject.Find("MangoCut7").renderer.enabled = true;
									GameObject.Find("MangoCut8").renderer.enabled = true;
									GameObject.Find("MangoCut9").renderer.enabled = true;
									GameObject.Find("MangoCut10").renderer.enabled = true;
									this.gameObject.transform.position = new Vector2(currentPos.x, objFruit.GetComponent<FruitCutting>().arrObject[GameManager.Instance.cutNum].yPos);
								}
								else if(objFruit ==GameObject.Find("Banana")){
									GameObject.Find("BananaCut4").renderer.enabled = true;
									this.gameObject.transform.position = new Vector2(currentPos.x, objFruit.GetComponent<FruitCutting>().arrObject[GameManager.Instance.cutNum].yPos);
								}
							}
							else if(GameManager.Instance.cutNum == 4){
							if(objFruit ==GameObject.Find("Banana")){
								GameObject.Find("BananaFull").renderer.enabled = false;
								GameObject.Find("BananaCut5").renderer.enabled = true;
								this.gameObject.transform.position = new Vector2(currentPos.x, objFruit.GetComponent<FruitCutting>().arrObject[GameManager.Instance.cutNum].yPos);
							}
							}
							// Same check as the vertical path; when no entry is left the cut is
							// marked done and the knife is parked at (-1.519061, -0.33).
							GameManager.Instance.cutNum++;
							if((GameManager.Instance.cutNum+1) <= objFruit.GetComponent<FruitCutting>().arrObject.Count){	
								Debug.Log("Fruit partially cutted: some cuts remaining");	
								GameObject.Find("knife").transform.position = new Vector2(objFruit.GetComponent<FruitCutting>().arrObject[GameManager.Instance.cutNum].startPos,objFruit.GetComponent<FruitCutting>().arrObject[GameManager.Instance.cutNum].yPos);
							}
							else {
								Debug.Log("Fruit completely cutted");	
								GameManager.Instance.isFruitCutted = true;
								GameObject.Find("knife").transform.position = new Vector2(-1.519061f,-0.33f);
							}
							 Destroy (this.gameObject.GetComponent<Drag>());
						}
					}
				}//else codition end
			}
		}
		else{	
		//Drag gameObject

			this.transform.position = currentPos;
		}

		// Raised on every drag frame, including knife frames where the pointer has not reached
		// startPos and nothing moved.
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}

	private void OnMouseUp()
	{		
		if(this.gameObject != GameObject.Find("knife")){
			// Only x and y are tweened, over 1 second, so the object keeps its z; the empty
			// oncomplete sends no callback name.
			iTween.MoveTo(this.gameObject, iTween.Hash("y",initialPos.y,"x",initialPos.x, "time" , 1f,"oncomplete",string.Empty, "oncompletetarget", this.transform.gameObject));

		}else{
			// The knife is not returned home; it stays where it was released and only the two
			// direction pointers are hidden.
			GameObject.Find("horizontalPointer").renderer.enabled = false;
			GameObject.Find("verticlePointer").renderer.enabled = false;
		}
		// Brings the cursor back in case it was hidden elsewhere while dragging.
		Screen.showCursor = true;
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
}
