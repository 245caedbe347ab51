/*
 * Lets the player drag the object with the mouse. On every drag frame it stamps a copy of the
 * DepthMask object under the MaskClone parent at the pointer, leaving a trail of masks. The cursor
 * is hidden while the button is held, and the three events let other scripts react to press, move
 * and release.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class DragColor : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;
	
	public GameObject MaskClones;

	public GameObject MaskObject;
	
    public event Action ActionDownEvent, ActionMoveEvent, ActionUpEvent;

    void OnMouseDown()
    {
		// Both objects are found by name on each press. They must exist in the scene, because
		// OnMouseDrag uses them on every frame of the drag.
		MaskClones = GameObject.Find ("MaskClone");
		MaskObject = GameObject.Find("DepthMask");
        // screenPoint is never set, so the pointer is converted at depth 0. offset keeps the grab
        // point, so the object does not jump to the cursor.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Screen.showCursor = false;
        if (ActionDownEvent != null)
            ActionDownEvent();
    }

    void OnMouseDrag()
    {
     	Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
     	Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = curPosition;
		
		GameObject MaskClone = (GameObject)Instantiate(MaskObject, new Vector3(curPosition.x - 0.55f,curPosition.y,0), Quaternion.identity);
		MaskClone.transform.parent = MaskClones.transform;
		// The clone is created 0.55 to the left of the pointer and then moved onto it. It ends at
		// (x, y, 0) under the MaskClone parent.
		MaskClone.transform.position = new Vector3(curPosition.x,curPosition.y,0);

        if (ActionMoveEvent != null)
            ActionMoveEvent();
    }

    void OnMouseUp()
    {
		Screen.showCursor = true;
        if (ActionUpEvent != null)
            ActionUpEvent();
    }
}
