/*
 * Lets the user drag the object horizontally while its y stays fixed. During the drag it hides the
 * cursor, sets the GameManager drag flags and raises the down, move and up events in that order.
 */
using System;
using UnityEngine;


[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{

	// Variables ..
	private Vector3 screenPoint;
	private Vector3 offset;

	// Objects ..
	GameObject teeth;
	GameObject teethdirt;
	GameObject toothbrush;
	tk2dSprite towel;
	GameObject Btnclick;
	// Controller ..
	bool oprationdone =true;

	// Events ..?
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;



	void OnMouseDown()
	{
		
		// screenPoint is never assigned, so the z passed to ScreenToWorldPoint is 0. offset keeps
		// the grab point under the cursor instead of snapping the object's center to it.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		
		Screen.showCursor = false;
		if (ActionDownEvent != null)
						ActionDownEvent ();
		
	}

	
	void OnMouseDrag()
	{

		
		GameManager.Instance.isdrag = true;
		// isdrag is cleared on release, but isDraged is only ever set true in this class.
		GameManager.Instance.isDraged = true;
		
		
		Vector3 t_curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 t_curPoint = Camera.main.ScreenToWorldPoint (t_curScreenPoint) + offset;
		
		// The object moves only while the new x lies inside this range; outside it, the object
		// stays where it was rather than being clamped to the edge.
		if(t_curPoint.x >= -12.18736 && t_curPoint.x <= -0.7123593)
		transform.position = new Vector2(t_curPoint.x,transform.position.y);


		if (ActionMoveEvent != null)
						ActionMoveEvent ();


	}
	
	void OnMouseUp()
	{

		// Show Cursor ..?
		GameManager.Instance.isdrag = false;
		Screen.showCursor = true;


		if (ActionUpEvent != null)
						ActionUpEvent ();


		
	}
}
