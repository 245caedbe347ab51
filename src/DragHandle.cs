/*
 * Drags the object vertically only. The handle stays at a fixed x and follows the pointer's y
 * while that y lies strictly between two bounds. The cursor is hidden during the drag, and events
 * are raised on press, move and release.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragHandle : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;
    private int currentposx;
    private int currentposy;
 

    public event Action ActionDownEvent, ActionMoveEvent, ActionUpEvent;

    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Screen.showCursor = false;
        if (ActionDownEvent != null)
            ActionDownEvent();

    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;


        // Both bounds are exclusive. For example, a drag point at y = -0.5 or y = -3.5 leaves the
        // handle where it last was, while y = -2 moves it there.
        if (curPosition.y < -1.380335f && curPosition.y > -3.030296f)
        {
            // Assigning a Vector2 also sets z to 0.
            transform.position = new Vector2(0.09928334f, curPosition.y);
        }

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
