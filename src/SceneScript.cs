/*
 * On start, iTween bounces the ScrollableArea_Horizontal object down to y = -2.68 over three
 * seconds; the completion callback does nothing.
 */
using UnityEngine;

public class SceneScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		iTween.MoveTo(GameObject.Find("ScrollableArea_Horizontal"),
              iTween.Hash("y",
				-2.68f,"easeType", iTween.EaseType.easeOutBounce, "time", 3.0f,"oncomplete", "OncontentComplete","oncompletetarget",this.gameObject));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OncontentComplete()
	{

	}

}
