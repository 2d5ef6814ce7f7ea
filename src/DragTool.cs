/*
 * Lets the player drag this object while keeping the grab point under the pointer. Each drag frame
 * writes the new position into GameManager, and on release that position is saved to the tie, hat,
 * ring or glasses slot when this object is one of them. Down, move and up events let other scripts
 * react.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class DragTool : MonoBehaviour{

	
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	
	private Vector3 screenPoint;
	private Vector3 offset;

	GameObject teeth;
	GameObject teethdirt;
	GameObject toothbrush;
	tk2dSprite towel;
	GameObject Btnclick;

	private bool oprationdone=true;
	
	void OnMouseDown(){

		// Keeps the gap between object and pointer so the object does not jump to the touch point.
		offset = transform.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

		Screen.showCursor = false;
		if(ActionDownEvent != null)
			ActionDownEvent();
	}
	
	void OnMouseDrag(){

		Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x,Input.mousePosition.y, screenPoint.z);

		Vector3 curPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint) + offset;

		GameManager.Instance.position = curPosition;
		transform.position = curPosition;
		
		if(ActionMoveEvent != null)
			ActionMoveEvent();
	}
	
	void OnMouseUp(){
		GameManager.Instance.isdrag = false;
		Screen.showCursor = true;
		if(ActionUpEvent != null)
			ActionUpEvent();
		// Matches only the first object found with each name, and runs after ActionUpEvent has
		// fired.
		if (gameObject == GameObject.Find("tie")) {
			GameManager.Instance.position_tie = GameManager.Instance.position;
		}
		if (gameObject == GameObject.Find("hats")) {
			GameManager.Instance.position_hat = GameManager.Instance.position;
		}
		if (gameObject == GameObject.Find("ring")) {
			GameManager.Instance.position_ring = GameManager.Instance.position;
		}
		if (gameObject == GameObject.Find("glasses")) {
			GameManager.Instance.position_glasses = GameManager.Instance.position;
		}
		
	}
	
}
