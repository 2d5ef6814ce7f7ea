/*
 * Builds a horizontal row of clickable sprites from a sprite collection inside a scrollable area.
 * It then attaches the store touch script to the Content object, and on Android the back key loads
 * the stored scene.
 */
using UnityEngine;



// Tk2d Controller.
public class tk2dUIDemo5Controller : tk2dUIBaseDemoController {
	public tk2dUIScrollableArea autoScrollableArea;
	public tk2dSpriteCollectionData collection;
	public string gameObjName;
	public int sortOrder;
	public float padding;

	
	// Use this for initialization
	void Start()
	{


		float xAddContent = 2.0f;
		float addValue = collection.spriteDefinitions[0].GetBounds().max.x - collection.spriteDefinitions[0].GetBounds().min.x + padding;
		// Definition 0 and the last definition are skipped, and every item is spaced by definition
		// 0's width plus padding. For example, 7 definitions and an addValue of 3 place items 1 to
		// 5 at x 2, 5, 8, 11 and 14, and ContentLength becomes 17.
		for (int i =1; i <= collection.spriteDefinitions.Length - 2; i++) 
		{
			GameObject spriteObj = new GameObject(gameObjName + i);
			tk2dSprite sprite = spriteObj.AddComponent<tk2dSprite>();
			sprite.Collection = collection;
			sprite.spriteId = i;
			sprite.SortingOrder = sortOrder;
			// Overrides the spriteId set above with the sprite named gameObjName + i, so the
			// collection must contain a sprite with that name for every i.
			sprite.SetSprite(sprite.Collection.GetSpriteIdByName(gameObjName + i));
			spriteObj.AddComponent<SSButton>();
			sprite.transform.localScale = new Vector3(1,1,0);	
			spriteObj.transform.parent = autoScrollableArea.contentContainer.transform;
			spriteObj.transform.localPosition = new Vector3(xAddContent, -2.0f , 0 );
			xAddContent = xAddContent + addValue;
				
		}
		// Set the Content Length ..!
		autoScrollableArea.ContentLength = xAddContent;

		// Call Touch Scrip Here ..!
		GameObject content = GameObject.Find ("Content");
		// Adding the component to an active object runs its OnEnable, which starts the billing
		// setup.
		content.AddComponent<SSTouchScript> ();
	}



	//For Back Press ..!
	void Update(){
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
		{				
			Application.LoadLevel(GameManager.Instance.i_SceneNo);
		}
	}
	

}
