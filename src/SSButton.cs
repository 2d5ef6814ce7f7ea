/*
 * Makes a tk2dSprite act as a button by hit-testing the mouse against the sprite's screen
 * rectangle every frame. TouchDown_Click_Event fires when the mouse is released inside that
 * rectangle.
 */
using System;
using UnityEngine;

// Clicking Button in Asset Version ..!
public class SSButton : MonoBehaviour {
		
	// Sprites
	tk2dSprite sprite;
	public Sprite texture1;
	public Sprite texture2;
	
	// Game Object
	GameObject obj;
	
	// Renderer
	MeshRenderer render;
	
	// Animation
	iTween.EaseType easeType;
	float speed = 10.0f;
	
	// Event
	public event Action TouchDown_Click_Event;
	
	void Start () {
		Debug.Log("Second");
		sprite = GetComponent<tk2dSprite>();
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// For Touch Detection ..
		Vector2 MousePt = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		if(Input.GetMouseButtonDown(0))
		{
			// A press inside the rectangle does nothing. Only the release is tested, so pressing
			// outside and releasing inside still fires the event.
			if(createRect().Contains(MousePt))
			{	
			}
		}
		else if(Input.GetMouseButtonUp(0))
		{
			if(createRect().Contains(MousePt))
			{
				if(TouchDown_Click_Event != null)
					TouchDown_Click_Event();
				
			}
		}
		
	}
	
	// Create Rectangle Boundry ..!
	Rect createRect()
	{
		// The y axis is flipped to a top-left origin so it matches MousePt. For example, a center
		// at screen (400, 200) with Screen.height 600 and Utils sizes of 100 by 50 gives Rect(350,
		// 375, 100, 50). A release at (420, 210) flips to (420, 390), which falls inside.
		return new Rect((Camera.main.WorldToScreenPoint(transform.position).x) - Utils.getX(sprite.GetBounds().size.x*100) / 2, Screen.height - (Camera.main.WorldToScreenPoint(transform.position).y) - Utils.getY(sprite.GetBounds().size.y*100) / 2, Utils.getX(sprite.GetBounds().size.x*100), Utils.getY(sprite.GetBounds().size.y*100));
		
	}
}
