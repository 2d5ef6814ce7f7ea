/*
 * Lets a scene object be dragged with the mouse and snapped back to its first pick-up spot. A
 * press stores the pointer-to-object offset and, on the first press only, the start position. Each
 * drag frame adds the offset to the pointer's world point, moves the object there and copies it to
 * GameManager.Instance.position. Release stops the sound tied to this tool, restores the start
 * position and raises ActionUpEvent.
 */
using UnityEngine;


[RequireComponent(typeof(BoxCollider))]

public class DragSpa : MonoBehaviour {
	private Vector3 screenPoint;
	private Vector3 offset;
	public  Vector3  setpositionup;

	private bool oprationdone=true;
	private bool positionSaved;

	public event System.Action ActionDownEvent;
	
	public event System.Action ActionMoveEvent;
	
	public event System.Action ActionUpEvent;

	GameObject teeth;
	GameObject teethdirt;
	GameObject toothbrush;
	tk2dSprite towel;
	bool isarrowBrush=true;
	GameObject Btnclick;
	float positionx;
	float positiony;
	void OnMouseDown()
	{
		if(gameObject==GameObject.Find("fire_extinguisher"))
		{
			if(GameManager.Instance.isfireTap==false)
			{
				GameManager.Instance.isfireTap=true;
			}
		}
		if(gameObject==GameObject.Find("towel"))
		{
			GameObject.Find("towel").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("towel").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Spa_Towel2"));
		}
		Debug.Log("inside mouse down");
		// The offset keeps the grabbed point under the pointer: with the object at x 3 and the
		// pointer at x 2 the offset is 1, so dragging to x 5 places it at 6.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		if (!positionSaved)
		{ 
			positionSaved = true;
			setpositionup = gameObject.transform.position;
		}	
		

	}
	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint)+offset;
		GameManager.Instance.position=curPosition;
		transform.position = curPosition;	

		// The event is null when nothing has subscribed.
		if(ActionMoveEvent!=null)
		{
			ActionMoveEvent();
		}
	}
	void OnMouseUp()
	{
		if(gameObject==GameObject.Find("duster"))
		{
			GameObject.Find("sound_duster").audio.Stop();
		}
		if(gameObject==GameObject.Find("mop"))
		{
			GameObject.Find("sound_mop").audio.Stop();
		}
		if(gameObject==GameObject.Find("broom"))
		{
			GameObject.Find("sound_brush").audio.Stop();
		}
		
		
		gameObject.transform.position=setpositionup;
		Screen.showCursor=true;

		if(ActionUpEvent!=null)
		{
			ActionUpEvent();
		}

	}
}
