/*
 * Draws a black line behind a dragged object. The object follows the pointer with a fixed offset,
 * and each drag frame appends a point to pointsList, which feeds a LineRenderer created in Awake.
 * The list is never cleared, so a new drag continues the same line. Press, move and release are
 * also exposed as events.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[RequireComponent(typeof(BoxCollider))]
public class DragLine : MonoBehaviour
{
	 	private Vector3 screenPoint;
	    private Vector3 offset;
	
	    private LineRenderer line;
	    private bool isMousePressed;
	    private List<Vector3> pointsList;
	    private Vector3 mousePos;
	    private bool oprationdone = true;
	
	    public event Action ActionDownEvent, ActionMoveEvent, ActionUpEvent;
	
	    #region Monobehaviour Functions
	
	    // Use this for initialization
	    void Awake()
	    {
	        //Create Line Renderer
	        line = gameObject.AddComponent<LineRenderer>();
	        // Shader.Find only returns shaders included in the build. Sprites/Default lets the
	        // material color tint the line.
	        line.material = new Material(Shader.Find("Sprites/Default"));
	        line.material.color = Color.black;
			line.SetVertexCount(0);
	        line.SetWidth(0.05f, 0.05f);
			// Sorting order 9 draws the line above renderers with lower orders in the same sorting
			// layer.
			line.sortingOrder = 9;
	        // World space is needed because the stored points are world coordinates, not positions
	        // relative to this object.
	        line.useWorldSpace = true;
	
	        isMousePressed = false;
	        pointsList = new List<Vector3>();
	    }
	    #endregion
	
	    #region OnMouse Functions
	    void OnMouseDown()
	    {
	        isMousePressed = true;
	        // Restores the vertex count to the number of points kept so far before new points are
	        // added.
	        line.SetVertexCount(pointsList.Count);
	        
			offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
	        Screen.showCursor = false;
	        if (ActionDownEvent != null)
	            ActionDownEvent();
	    }
		
		void OnMouseDrag()
	    {
	        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
	        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

			// The object is placed 0.19 right of and 0.32 below the pointer-plus-offset point; as
			// a Vector2, its z becomes 0.
			transform.position = new Vector2(curPosition.x+0.19f,curPosition.y-0.32f);
 
            mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // z is zeroed so that the point compared against the list lies on the 2D plane.
            mousePos.z = 0;
            if (!pointsList.Contains(mousePos))
            {
                // The value stored is curPosition, which is the pointer plus the grab offset.
                pointsList.Add(curPosition);
                line.SetVertexCount(pointsList.Count);
                // Only the newest vertex is written; earlier vertices keep the positions set on
                // earlier frames.
                line.SetPosition(pointsList.Count - 1, pointsList[pointsList.Count - 1]);            
            }
	
	        if (ActionMoveEvent != null)
	            ActionMoveEvent();
	    }
	
	    void OnMouseUp()
	    {
	        isMousePressed = false;
	        Screen.showCursor = true;
	        if (ActionUpEvent != null)
	            ActionUpEvent();
	    }
	    #endregion
	}
