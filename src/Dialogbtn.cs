/*
 * Makes a tk2d sprite act as a mouse button: Update tests the pointer against a screen rectangle
 * around the sprite, raising TouchDown_Click_Event on a left press inside it and
 * TouchDown_Click_Event_with_int_params with nameOfParent on a release inside it.
 */
using UnityEngine;

public class Dialogbtn : MonoBehaviour
{
	private tk2dSprite sprite;
	private float speed = 10.0f;
	
	public int nameOfParent;
	
	public Sprite texture1;
	public Sprite texture2;
	
	private GameObject obj;
	private MeshRenderer render;
	
	private iTween.EaseType easeType;

	void Start(){
		sprite = GetComponent<tk2dSprite>();
	}
	public event System.Action<int> TouchDown_Click_Event_with_int_params;
	public event System.Action TouchDown_Click_Event;

	void Update()
	{
		// Flips y so the position is measured from the top of the screen, the same way createRect
		// measures its rectangle.
		Vector2 mousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);        
		if (Input.GetMouseButtonDown(0))
		{
			if (createRect().Contains(mousePosition))
			{
				
				if (TouchDown_Click_Event != null)
					TouchDown_Click_Event();
			}
		}
		else if (Input.GetMouseButtonUp(0))
		{
			if (createRect().Contains(mousePosition))
			{
				if (TouchDown_Click_Event_with_int_params != null)
					TouchDown_Click_Event_with_int_params(nameOfParent);
			}
		}

	}

	/// <summary>
	/// Centres a box on the sprite's screen point, with width and height taken from its bounds
	/// times 100, passed through Utils.
	/// </summary>
	Rect createRect(){
		return new Rect(Camera.main.WorldToScreenPoint(transform.position).x- Utils.getX((sprite.GetBounds().size.x*100))/2, 
		                Screen.height - Camera.main.WorldToScreenPoint(transform.position).y -Utils.getY((sprite.GetBounds().size.y*100))/2,
		                Utils.getX((sprite.GetBounds().size.x*100)),
				Utils.getY((sprite.GetBounds().size.y*100)) );
	}
	
}
