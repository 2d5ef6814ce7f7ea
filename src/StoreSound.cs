using UnityEngine;
using Facebook;

public class StoreSound : MonoBehaviour {

	GameObject BgSound;

	// Use this for initialization
	void Start () {

		BgSound = GameObject.Find ("sound");
		if (GameManager.Instance.i_SceneNo == 1) {
			    Debug.Log("HERE");
				BgSound.audio.Play ();
		}
	
	}

	public void CrossButtonUp()
	{
		Application.LoadLevel(GameManager.Instance.i_SceneNo);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
