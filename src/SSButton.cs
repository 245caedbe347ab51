/*
 * Makes a tk2d sprite act as a button: each frame it rebuilds the sprite's screen rectangle and
 * raises TouchDown_Click_Event when the mouse is released inside it.
 */
using UnityEngine;

public class SSButton : MonoBehaviour {
	tk2dSprite sprite;
	public Sprite texture1;
	public Sprite texture2;
	GameObject obj;
	MeshRenderer render;
	iTween.EaseType easeType;
	float speed = 10;
	
	
	public event System.Action TouchDown_Click_Event;
	
	void Start ()
	{
		print("Second");
		sprite = GetComponent<tk2dSprite>();
	}
	
	void Update()
	{
		// Flips y so the mouse point shares the top-left origin of the Rect built below.
		Vector2 mouse = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		
		if (Input.GetMouseButtonDown(0) )
		{
			if (createRect().Contains(mouse))
			{

			}
		}
		else if (Input.GetMouseButtonUp(0))
		{
			if (createRect().Contains(mouse))
			{
				if(TouchDown_Click_Event != null)
				{
					TouchDown_Click_Event();
				}
			}
		}
	}
	
	
	Rect createRect()
	{
		// Centres the rectangle on the object's screen point: Utils.getX/getY of the bounds size
		// times 100 gives width and height, and half of each is subtracted to reach the corner.
		return new Rect(Camera.main.WorldToScreenPoint(transform.position).x - Utils.getX(sprite.GetBounds().size.x * 100 )/2, Screen.height - Camera.main.WorldToScreenPoint(transform.position).y - Utils.getY (sprite.GetBounds().size.y * 100)/2, Utils.getX(sprite.GetBounds().size.x * 100), Utils.getY(sprite.GetBounds().size.y * 100));
		
	}
	
}
