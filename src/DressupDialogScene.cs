/*
 * Builds and runs the scrolling item picker for one category at a time (cot, sofa, mat, toy or
 * wallpaper). DressupScene's buttons set b_IsDialogClicked and s_DialogObjectName, and use
 * itemPosition to name the scene object to reskin. Update sees the flag, clears it, slides the
 * Content panel, clears old children and calls loadDialog, which creates a row of clickable
 * sprites named after the category. A click reaches onReleaseItem, which turns the item's tag back
 * into its number for clickOnItem. That checks the category's lock key in PlayerPrefsX and either
 * loads level 4 or passes the number to addSelectedItem, which records it in GameManager, reskins
 * itemObj and plays that category's sparkles.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DressupDialogScene : MonoBehaviour {
	public tk2dSpriteCollectionData collection;
	private string gameObjName;

	private GameObject sparkles;
	private GameObject sparklesSound;
	public int sortOrder;

	private float startX;
	private float startY;
	private float horPad;
	private float verPad;
	private int rows;
	private int cols;

	/// <summary>
	/// Holds the tk2dSprite of each item made by loadDialog, in creation order, so index k is item
	/// k+1.
	/// </summary>
	ArrayList ItemList = null;
	private int numberofElements;
	private bool itemsFinished;
	private float xIncrement;

	private GameObject mParentGm;

	public static Vector2 itemPos;

	/// <summary>
	/// Scene object whose sprite addSelectedItem replaces; itemPosition must set it before any
	/// unlocked item is picked.
	/// </summary>
	public static GameObject itemObj;
	public static GameObject itemObj2;
	private GameObject buttonClickSoundObject;
	private GameObject BtnNext;

	private tk2dSprite _SBanadage;
	void Start() {
		new LockInApps();

		GameManager.Instance.buttons = GameObject.Find("buttons");
	}

	/// <summary>
	/// num is the 1-based item number, and only the block whose name matches s_DialogObjectName
	/// runs. A missing lock key reads as unlocked here, so the item is applied; a key stored true
	/// loads level 4 instead.
	/// </summary>
	void clickOnItem( int num ) {
		Debug.Log (":P"+num);
		if(GameManager.Instance.s_DialogObjectName.Equals("cot")){
			if(PlayerPrefsX.GetBool("COT_"+num+"_LOCKED",false)){
				DestroyMainObject();

				destroyChilds();
				Application.LoadLevel(4);
			}else{
				addSelectedItem(num);
			}
		}
		if(GameManager.Instance.s_DialogObjectName.Equals("sofa")){
			if(PlayerPrefsX.GetBool("SOFA_"+num+"_LOCKED",false)){
				DestroyMainObject();
				destroyChilds();
				Application.LoadLevel(4);
			}else{
				addSelectedItem(num);
			}
		}
		if(GameManager.Instance.s_DialogObjectName.Equals("mat")){
			if(PlayerPrefsX.GetBool("MAT_"+num+"_LOCKED",false)){
				DestroyMainObject();
				destroyChilds();
				Application.LoadLevel(4);
			}else{
				addSelectedItem(num);
			}
		}
		if(GameManager.Instance.s_DialogObjectName.Equals("toy")){
			if(PlayerPrefsX.GetBool("TOY_"+num+"_LOCKED",false)){
				DestroyMainObject();
				destroyChilds();
				Application.LoadLevel(4);
			}else{
				addSelectedItem(num);
			}
		}
		if(GameManager.Instance.s_DialogObjectName.Equals("wallpaper")){
			// Wallpaper locks use the BG prefix rather than the category name.
			if(PlayerPrefsX.GetBool("BG_"+num+"_LOCKED",false)){
				DestroyMainObject();
				destroyChilds();
				Application.LoadLevel(4);
			}else{
				addSelectedItem(num);
			}
		}
	}

	void disAbleBtns() {
	}

	void Update () {
		// The flag is cleared first so that one button press rebuilds the list only once.
		if (GameManager.Instance.b_IsDialogClicked == true) {
			GameManager.Instance.b_IsDialogClicked = false;
			// Snaps Content to x = -22 in 0.01 s; onPostComplete then slides it back to x = -3
			// over 1.5 s, so the new list glides in.
			iTween.MoveTo(GameObject.Find("Content"), iTween.Hash("x", -22.0f, "time", 0.01f, "easeType", iTween.EaseType.linear,"onComplete","onPostComplete","onCompleteTarget",gameObject));
			GameManager.Instance.b_IsDialogClicked = false;
			disAbleBtns ();
			destroyChilds ();
			loadDialog ();
		}
	}

	void onPostComplete(){
		iTween.MoveTo(GameObject.Find("Content"), iTween.Hash("x", -3.0f, "time", 1.5f, "easeType", iTween.EaseType.linear));
	}
	/// <summary>
	/// Every category stores the number in its own GameManager field and picks a sprite named like
	/// "sofa (3)" from itemObj's current collection; item 1 gets no sparkles.
	/// </summary>
	public void addSelectedItem(int pItemNumber) {
		GameManager.Instance.i_SelectedItem = pItemNumber;
		Debug.Log ("item NUmber" + pItemNumber);
		GameManager.Instance.b_isBackgroundSelected = true;
		if (GameManager.Instance.s_DialogObjectName.Equals("cot")) {
			GameManager.Instance.i_Selectedcot = GameManager.Instance.i_SelectedItem;
			itemObj.GetComponent<tk2dSprite> ().SetSprite (itemObj.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("cot (" + GameManager.Instance.i_SelectedItem + ")"));
			if(GameManager.Instance.i_SelectedItem!=1){
				playcotSparkles();
			}
		}

		if (GameManager.Instance.s_DialogObjectName.Equals("mat")) {
			GameManager.Instance.i_Selectedmat = GameManager.Instance.i_SelectedItem;
			itemObj.GetComponent<tk2dSprite> ().SetSprite (itemObj.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("mat (" + GameManager.Instance.i_SelectedItem + ")"));
			if(GameManager.Instance.i_SelectedItem!=1){
				playmatSparkles();
			}
		}
		if (GameManager.Instance.s_DialogObjectName.Equals("toy")) {
			GameManager.Instance.i_Selectedtoy = GameManager.Instance.i_SelectedItem;
			itemObj.GetComponent<tk2dSprite> ().SetSprite (itemObj.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("toy (" + GameManager.Instance.i_SelectedItem + ")"));
			if(GameManager.Instance.i_SelectedItem!=1){
				playtoySparkles();
			}
		}
		if (GameManager.Instance.s_DialogObjectName.Equals("sofa")) {
			GameManager.Instance.i_Selectedsofa = GameManager.Instance.i_SelectedItem;
			itemObj.GetComponent<tk2dSprite> ().SetSprite (itemObj.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("sofa (" + GameManager.Instance.i_SelectedItem + ")"));
			if(GameManager.Instance.i_SelectedItem!=1){
				playsofaSparkles();
			}
		}
		if (GameManager.Instance.s_DialogObjectName.Equals("wallpaper")) {
			GameManager.Instance.i_Selectedbg = GameManager.Instance.i_SelectedItem;
			if(GameManager.Instance.i_SelectedItem!=1){
				playSparkles();
			}

			// Wallpapers are split over two collections: 1 to 8 come from wallpaperCollection,
			// while higher numbers such as 9 load "wallpaper (9)" from wallpaper2Collection. The
			// collection is swapped before SetSprite looks the name up.
			if(GameManager.Instance.i_SelectedItem<=8){
				itemObj.GetComponent<tk2dSprite> ().Collection = ( Resources.Load("wallpaperCollection Data/wallpaperCollection", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData);	
				itemObj.GetComponent<tk2dSprite> ().SetSprite (itemObj.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("wallpaper (" + GameManager.Instance.i_SelectedItem + ")"));
			}else{
				itemObj.GetComponent<tk2dSprite> ().Collection = ( Resources.Load("wallpaper2Collection Data/wallpaper2Collection", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData);	
				itemObj.GetComponent<tk2dSprite> ().SetSprite (itemObj.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("wallpaper (" + GameManager.Instance.i_SelectedItem + ")"));
			}

		}
	}
		

	public void loadDialog(){
		if (GameManager.Instance.b_IsDialogClicked == true) {
		}

		// Each category sets the same grid, one row of 15, and the same ContentLength of 26; only
		// the name prefix differs.
		if(GameManager.Instance.s_DialogObjectName.Equals("cot")){
			Debug.Log("1");
			gameObjName = "cot (";
			startX = -1.270733f;
			startY = 2.033227f;
			horPad = 1.0f;
			verPad = 0.5f;
			rows = 1;
			cols = 15;
			GameObject.Find("ScrollableArea_Horizontal").GetComponent<tk2dUIScrollableArea>().ContentLength = 26;
		}
		if(GameManager.Instance.s_DialogObjectName.Equals("toy")){
			Debug.Log("1");
			gameObjName = "toy (";
			startX = -1.270733f;
			startY = 2.033227f;
			horPad = 1.0f;
			verPad = 0.5f;
			rows = 1;
			cols = 15;
			GameObject.Find("ScrollableArea_Horizontal").GetComponent<tk2dUIScrollableArea>().ContentLength = 26;
		}
		if(GameManager.Instance.s_DialogObjectName.Equals("mat")){
			Debug.Log("1");
			gameObjName = "mat (";
			startX = -1.270733f;
			startY = 2.033227f;
			horPad = 1.0f;
			verPad = 0.5f;
			rows = 1;
			cols = 15;
			GameObject.Find("ScrollableArea_Horizontal").GetComponent<tk2dUIScrollableArea>().ContentLength = 26;
		}
		if(GameManager.Instance.s_DialogObjectName.Equals("sofa")){
			Debug.Log("1");
			gameObjName = "sofa (";
			startX = -1.270733f;
			startY = 2.033227f;
			horPad = 1.0f;
			verPad = 0.5f;
			rows = 1;
			cols = 15;
			GameObject.Find("ScrollableArea_Horizontal").GetComponent<tk2dUIScrollableArea>().ContentLength = 26;
		}
		if(GameManager.Instance.s_DialogObjectName.Equals("wallpaper")){
			Debug.Log("1");
			gameObjName = "wallpaper (";
			startX = -1.270733f;
			startY = 2.033227f;
			horPad = 1.0f;
			verPad = 0.5f;
			rows = 1;
			cols = 15;
			GameObject.Find("ScrollableArea_Horizontal").GetComponent<tk2dUIScrollableArea>().ContentLength = 26;
		}
		// Overrides the startX set above, so every list starts at x = 0.3 inside Content.
		startX = 0.3f;
		ItemList = new ArrayList ();
		numberofElements = 0;
		itemsFinished = false;
		// Creates items 1 to rows*cols, for example "toy (1)" to "toy (15)". Each is parented to
		// Content with a collider and a tk2dUIItem so it can be clicked.
		for( int i = 1; i <= rows*cols; i++ ) {
			GameObject obj = new GameObject(gameObjName+i+")");
			obj.AddComponent<BoxCollider> ();
			obj.transform.parent = GameObject.Find("Content").transform;
			tk2dSprite newItem = obj.AddComponent<tk2dSprite>();
			tk2dUIItem newUIItem = obj.AddComponent <tk2dUIItem>();
			newUIItem.isHoverEnabled = true;
			newUIItem.InternalSetIsChildOfAnotherUIItem(true);
			newUIItem.sendMessageTarget =GameObject.Find("Content");
			// The tag holds the item number as text; onReleaseItem parses it back, so "7" selects
			// item 7.
			newUIItem.tag = string.Empty+i;
			newUIItem.OnClickUIItem += onReleaseItem;
			newItem.Collection = collection;
			// SetSprite below replaces this id with the one looked up by the item's name.
			newItem.spriteId = i;
			newItem.SetSprite( newItem.Collection.GetSpriteIdByName(gameObjName+i+")" ) );
			// Items draw at the inspector-set sortOrder; the padlock and the sparkles use 200 to
			// stay above them.
			newItem.SortingOrder = sortOrder;
			ItemList.Add( newItem );
			numberofElements++;	

			if(GameManager.Instance.s_DialogObjectName.Equals("mat")){
				Debug.Log("mat_"+i+"_LOCKED");
				// Here a missing lock key counts as locked. A padlock child, scaled to a quarter
				// and drawn at order 200, is added unless the key is stored false.
				if(PlayerPrefsX.GetBool("MAT_"+i+"_LOCKED",true)){
					GameObject objlock = new GameObject("lock");
					objlock.transform.parent = obj.transform;
					tk2dSprite newlock = objlock.AddComponent<tk2dSprite>();
					newlock.Collection = collection;
					newlock.SetSprite( newlock.Collection.GetSpriteIdByName("lock" ) );
					newlock.transform.position = new Vector3(0.0f, 0.0f, 0.0f);
					newlock.transform.localScale = new Vector3(0.25f, 0.25f, 0);
					newlock.SortingOrder =200;
				}
			}

			if(GameManager.Instance.s_DialogObjectName.Equals("cot")){
				Debug.Log("cot_"+i+"_LOCKED");
				if(PlayerPrefsX.GetBool("COT_"+i+"_LOCKED",true)){
					GameObject objlock = new GameObject("lock");
					objlock.transform.parent = obj.transform;
					tk2dSprite newlock = objlock.AddComponent<tk2dSprite>();
					newlock.Collection = collection;
					newlock.SetSprite( newlock.Collection.GetSpriteIdByName("lock" ) );
					newlock.transform.position = new Vector3(0.0f, 0.0f, 0.0f);
					newlock.transform.localScale = new Vector3(0.25f, 0.25f, 0);
					newlock.SortingOrder =200;
				}
			}

			if(GameManager.Instance.s_DialogObjectName.Equals("sofa")){
				Debug.Log("sofa_"+i+"_LOCKED");
				if(PlayerPrefsX.GetBool("SOFA_"+i+"_LOCKED",true)){
					GameObject objlock = new GameObject("lock");
					objlock.transform.parent = obj.transform;
					tk2dSprite newlock = objlock.AddComponent<tk2dSprite>();
					newlock.Collection = collection;
					newlock.SetSprite( newlock.Collection.GetSpriteIdByName("lock" ) );
					newlock.transform.position = new Vector3(0.0f, 0.0f, 0.0f);
					newlock.transform.localScale = new Vector3(0.25f, 0.25f, 0);
					newlock.SortingOrder =200;
				}
			}


			if(GameManager.Instance.s_DialogObjectName.Equals("toy")){
				Debug.Log("TOY_"+i+"_LOCKED");
				if(PlayerPrefsX.GetBool("TOY_"+i+"_LOCKED",true)){
					GameObject objlock = new GameObject("lock");
					objlock.transform.parent = obj.transform;
					tk2dSprite newlock = objlock.AddComponent<tk2dSprite>();
					newlock.Collection = collection;
					newlock.SetSprite( newlock.Collection.GetSpriteIdByName("lock" ) );
					newlock.transform.position = new Vector3(0.0f, 0.0f, 0.0f);
					newlock.transform.localScale = new Vector3(0.25f, 0.25f, 0);
					newlock.SortingOrder =200;
				}
			}


			if(GameManager.Instance.s_DialogObjectName.Equals("wallpaper")){
				Debug.Log("BG_"+i+"_LOCKED");
				if(PlayerPrefsX.GetBool("BG_"+i+"_LOCKED",true)){
					GameObject objlock = new GameObject("lock");
					objlock.transform.parent = obj.transform;
					tk2dSprite newlock = objlock.AddComponent<tk2dSprite>();
					newlock.Collection = collection;
					newlock.SetSprite( newlock.Collection.GetSpriteIdByName("lock" ) );
					newlock.transform.position = new Vector3(0.0f, 0.0f, 0.0f);
					newlock.transform.localScale = new Vector3(0.25f, 0.25f, 0);
					newlock.SortingOrder =200;
				}
			}
		}
		// The first item's size spaces every item, so the layout assumes all sprites share it.
		float x = ((tk2dSprite)ItemList[0]).GetBounds().size.x;
		float y = ((tk2dSprite)ItemList[0]).GetBounds().size.y;

		// The loops run to rows and cols inclusive, but the index check stops at numberofElements.
		// With 1 row of 15, items 0 to 14 land on row 0, and index 15 sets itemsFinished, ending
		// both loops before startY moves. Each step adds width plus horPad, so a 1.2-wide sprite
		// is placed at 0.3, 2.5, 4.7 and so on.
		for(int j=0; j<=rows; j++)	{
			xIncrement = startX;				//reset the x value
			for(int i=0; i<=cols; i++) {
				if((j * cols) + i < numberofElements) {
					((tk2dSprite)ItemList[(j * cols) + i]).transform.localPosition = new Vector3(xIncrement, startY);
					xIncrement += x + horPad;
				}
				else{
					itemsFinished = true;
					break;
				}
			}
			if(itemsFinished)	break;
			startY -= ( y + verPad );
		}		
		gameObject.transform.Translate(new Vector3(0,0,0 ));
	}

	/// <summary>
	/// Destroy takes effect at the end of the frame, so the children keep their indexes while the
	/// loop walks them, bounded by the count read first. ItemList is emptied as well.
	/// </summary>
	public void destroyChilds(){
		int num = gameObject.transform.childCount;
		if (gameObject.transform.childCount != 0) {			
			for (int i = 0; i < num; i++) {
				Destroy (gameObject.transform.GetChild (i).gameObject);
				if (ItemList!=null)
				{
					Debug.Log("hello");
					ItemList .Clear();
				}
			}
		}
		StartCoroutine(EnableButtons());
	}

	/// <summary>
	/// Called by DressupScene's category buttons to name the object that the next selection will
	/// reskin.
	/// </summary>
	public static void itemPosition(GameObject obj) {
		itemObj = obj;
	}

	public static void itemPosition2(GameObject obj, GameObject obj2) {
		itemObj = obj;
		itemObj2 = obj2;
	}

	IEnumerator EnableButtons() {
		yield return new WaitForSeconds (0.5f);
	}

	public void onReleaseItem(tk2dUIItem item)	{
		int num = int.Parse (item.tag);
		clickOnItem (num);
	}

	private void DestroyMainObject() {
		
	}

	/// <summary>
	/// Each sparkle method finds its objects by name on every call, plays the shared sound_sparkles
	/// clip and raises the particles to sorting order 200 so they draw over the items; being
	/// static, they need no instance.
	/// </summary>
	public static void playSparkles() {
		GameObject.Find("sound_sparkles").audio.Play();
		GameObject.Find("sparkles1").GetComponent<ParticleSystem> ();
		GameObject.Find("sparkles1").renderer.sortingOrder = 200;
		GameObject.Find("sparkles1").GetComponent<ParticleSystem> ().Play ();
	}
	public static void playcotSparkles() {
		GameObject.Find("sound_sparkles").audio.Play();
		GameObject.Find("sparkles_cot").GetComponent<ParticleSystem> ();
		GameObject.Find("sparkles_cot").renderer.sortingOrder = 200;
		GameObject.Find("sparkles_cot").GetComponent<ParticleSystem> ().Play ();
	}
	public static void playmatSparkles() {
		GameObject.Find("sound_sparkles").audio.Play();
		GameObject.Find("sparkles_mat").GetComponent<ParticleSystem> ();
		GameObject.Find("sparkles_mat").renderer.sortingOrder = 200;
		GameObject.Find("sparkles_mat").GetComponent<ParticleSystem> ().Play ();
	}
	public static void playsofaSparkles() {
		GameObject.Find("sound_sparkles").audio.Play();
		GameObject.Find("sparkles_sofa").GetComponent<ParticleSystem> ();
		GameObject.Find("sparkles_sofa").renderer.sortingOrder = 200;
		GameObject.Find("sparkles_sofa").GetComponent<ParticleSystem> ().Play ();
	}
	public static void playtoySparkles() {
		GameObject.Find("sound_sparkles").audio.Play();
		GameObject.Find("sparkles_toy").GetComponent<ParticleSystem> ();
		GameObject.Find("sparkles_toy").renderer.sortingOrder = 200;
		GameObject.Find("sparkles_toy").GetComponent<ParticleSystem> ().Play ();
	}
}
