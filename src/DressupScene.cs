/*
 * Sets up the scene's sofa, toy, mat, cot and wallpaper objects and handles its buttons. Start
 * marks scene 3, resets every category choice to 1 unless a picker was opened before, reskins the
 * five objects from GameManager's choices and sets the buttons rocking. Each category method hands
 * the picker its work through GameManager and DressupDialogScene.itemPosition, and
 * DressupDialogScene.Update acts on it in the next frame. forward, cross and White drive the
 * closing panels, the sparkles and the capture call.
 */
using UnityEngine;
using System.Collections;

public class DressupScene : MonoBehaviour {
	public GameObject mat;
	public GameObject toy;
	public GameObject sofa;
	public GameObject cot;
	public GameObject wallpaper;

	void Start () {

		GameManager.Instance.i_SceneNo = 3;
		// isdialog_open is set by the category methods. Once a picker has been opened, a reload of
		// this scene keeps the earlier choices instead of resetting them.
		if (!GameManager.Instance.isdialog_open) {
			GameManager.Instance.i_Selectedcot = 1;
			GameManager.Instance.i_Selectedmat = 1;
			GameManager.Instance.i_Selectedbg = 1;
			GameManager.Instance.i_Selectedtoy = 1;
			GameManager.Instance.i_Selectedsofa = 1;
		}
		// Sprites are looked up by names like "cot (2)", the same pattern the picker uses.
		sofa.GetComponent<tk2dSprite> ().SetSprite (sofa.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("sofa (" + GameManager.Instance.i_Selectedsofa + ")"));
		toy.GetComponent<tk2dSprite> ().SetSprite (toy.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("toy (" + GameManager.Instance.i_Selectedtoy + ")"));
		mat.GetComponent<tk2dSprite> ().SetSprite (mat.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("mat (" + GameManager.Instance.i_Selectedmat + ")"));
		cot.GetComponent<tk2dSprite> ().SetSprite (cot.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("cot (" + GameManager.Instance.i_Selectedcot + ")"));
		// Same split as addSelectedItem: backgrounds 1 to 8 come from wallpaperCollection, 9 and
		// above from wallpaper2Collection.
		if(GameManager.Instance.i_Selectedbg<=8){
			wallpaper.GetComponent<tk2dSprite> ().Collection = ( Resources.Load("wallpaperCollection Data/wallpaperCollection", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData);	
			wallpaper.GetComponent<tk2dSprite> ().SetSprite (wallpaper.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("wallpaper (" + GameManager.Instance.i_Selectedbg + ")"));
		}else{
			wallpaper.GetComponent<tk2dSprite> ().Collection = ( Resources.Load("wallpaper2Collection Data/wallpaper2Collection", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData);	
			wallpaper.GetComponent<tk2dSprite> ().SetSprite (wallpaper.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("wallpaper (" + GameManager.Instance.i_Selectedbg + ")"));
		}


		GameObject.Find("sparks").GetComponent<ParticleSystem> ();
		GameObject.Find ("sparks").renderer.sortingOrder = 16;
		// Each listed button swings to z = 10 and back forever through a ping-pong loop.
		iTween.RotateTo (GameObject.Find ("btn_mat"),iTween.Hash("z",10,"speed",35.0f,"time",2.0f,"loopType",iTween.LoopType.pingPong));
		iTween.RotateTo (GameObject.Find ("btn_sofa"),iTween.Hash("z",10,"speed",35.0f,"time",2.0f,"loopType",iTween.LoopType.pingPong));
		iTween.RotateTo (GameObject.Find ("btn_toy"),iTween.Hash("z",10,"speed",35.0f,"time",2.0f,"loopType",iTween.LoopType.pingPong));
		iTween.RotateTo (GameObject.Find ("btn_cot"),iTween.Hash("z",10,"speed",35.0f,"time",2.0f,"loopType",iTween.LoopType.pingPong));
		iTween.RotateTo (GameObject.Find ("btn_wallpaper"),iTween.Hash("z",10,"speed",35.0f,"time",2.0f,"loopType",iTween.LoopType.pingPong));
		iTween.RotateTo (GameObject.Find ("btn_home"),iTween.Hash("z",10,"speed",35.0f,"time",2.0f,"loopType",iTween.LoopType.pingPong));
		iTween.RotateTo (GameObject.Find ("btn_fb"),iTween.Hash("z",10,"speed",35.0f,"time",2.0f,"loopType",iTween.LoopType.pingPong));
		iTween.RotateTo (GameObject.Find ("btn_restore"),iTween.Hash("z",10,"speed",35.0f,"time",2.0f,"loopType",iTween.LoopType.pingPong));
		iTween.RotateTo (GameObject.Find ("btn_capture"),iTween.Hash("z",10,"speed",35.0f,"time",2.0f,"loopType",iTween.LoopType.pingPong));
		// Ads show unless ADS_LOCKED has been stored false; a missing key counts as locked.
		if(PlayerPrefsX.GetBool("ADS_LOCKED",true)){
			AdsHandler.Instance.ShowLeadboltAlert();
		}
	}
	
	void Update () {
		
	}
	
	/// <summary>
	/// Setting b_IsDialogClicked, the category name and the target in one call lets
	/// DressupDialogScene.Update rebuild the right list in its next frame. It also lets the picker
	/// reskin this object when an item is picked.
	/// </summary>
	private void Mat() {
		GameManager.Instance.isdialog_open = true;
		GameObject.Find("btnpress").audio.Play();
		GameManager.Instance.b_IsDialogClicked = true;
		GameManager.Instance.s_DialogObjectName = "mat";
		DressupDialogScene.itemPosition(mat);
	}
	private void Toy() {
		GameManager.Instance.isdialog_open = true;
		GameObject.Find("btnpress").audio.Play();
		GameManager.Instance.b_IsDialogClicked = true;
		GameManager.Instance.s_DialogObjectName = "toy";
		DressupDialogScene.itemPosition(toy);
	}
	private void Sofa() {
		GameManager.Instance.isdialog_open = true;
		GameObject.Find("btnpress").audio.Play();
		GameManager.Instance.b_IsDialogClicked = true;
		GameManager.Instance.s_DialogObjectName = "sofa";
		DressupDialogScene.itemPosition(sofa);
	}
	private void Cot() {
		GameManager.Instance.isdialog_open = true;
		GameObject.Find("btnpress").audio.Play();
		GameManager.Instance.b_IsDialogClicked = true;
		GameManager.Instance.s_DialogObjectName = "cot";
		DressupDialogScene.itemPosition(cot);
	}
	private void Wallpaper() {
		GameManager.Instance.isdialog_open = true;
		GameObject.Find("btnpress").audio.Play();
		GameManager.Instance.b_IsDialogClicked = true;
		GameManager.Instance.s_DialogObjectName = "wallpaper";
		DressupDialogScene.itemPosition(wallpaper);
	}
	private void restore() {
		GameObject.Find("btnpress").audio.Play();
		Application.LoadLevel(2);
	}
	/// <summary>
	/// Destroys the object named in_game_sound before loading level 1; restore and back load level
	/// 2 instead.
	/// </summary>
	private void home() {
		Destroy(GameObject.Find("in_game_sound"));
		GameObject.Find("btnpress").audio.Play();
		Application.LoadLevel(1);
	}
	
	/// <summary>
	/// Plays the nicejob sound and the three final particle systems at sorting order 100.
	/// </summary>
	void playfinalSparkles() {
		GameObject.Find("nicejob").audio.Play();
		GameObject.Find("final1").GetComponent<ParticleSystem> ();
		GameObject.Find("final1").renderer.sortingOrder = 100;
		GameObject.Find("final1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find("final2").GetComponent<ParticleSystem> ();
		GameObject.Find("final2").renderer.sortingOrder = 100;
		GameObject.Find("final2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find("final3").GetComponent<ParticleSystem> ();
		GameObject.Find("final3").renderer.sortingOrder = 100;
		GameObject.Find("final3").GetComponent<ParticleSystem> ().Play ();
	}

	/// <summary>
	/// Starts the closing sequence: the frame slides in, move and Content drop to y = -8, and
	/// fb_btns slides to x = -4.85. The move tween's oncomplete calls OnfinalComplete on this
	/// object.
	/// </summary>
	private void forward() {
		playfinalSparkles ();
		GameObject.Find("btnpress").audio.Play();
		iTween.MoveTo(GameObject.Find("frame"), iTween.Hash("x", 0.0f, "speed", 8.0f, "time", 0.5f));
		iTween.MoveTo(GameObject.Find("move"), iTween.Hash("y", -8.0f, "speed", 8.0f, "time", 0.5f,"oncomplete","OnfinalComplete","oncompletetarget",gameObject.transform.gameObject));			
		iTween.MoveTo(GameObject.Find("Content"), iTween.Hash("y", -8.0f, "speed", 8.0f, "time", 0.5f));	
		iTween.MoveTo(GameObject.Find("fb_btns"), iTween.Hash("x", -4.85, "speed", 5.0f));
		
	}
	void back() {
		GameObject.Find("btnpress").audio.Play();
		Application.LoadLevel(2);
	}
	void cross() {
		GameObject.Find("btnpress").audio.Play();
		iTween.MoveTo(GameObject.Find("fb_btns"), iTween.Hash("y", 1.57, "speed", 5.0f));
		iTween.MoveTo(GameObject.Find("fb_dialog"), iTween.Hash("x", -8.94f, "speed", 5.5f, "time", 0.5f));
		
	}
	
	public void playSparkles() {
		GameObject.Find("sound_sparkles").audio.Play();
		GameObject.Find("sparkles1").GetComponent<ParticleSystem> ();
		GameObject.Find("sparkles1").renderer.sortingOrder = 200;
		GameObject.Find("sparkles1").GetComponent<ParticleSystem> ().Play ();
	}
	/// <summary>
	/// Runs when the move tween started in forward ends; like Start, it shows an ad only while
	/// ADS_LOCKED is not stored false.
	/// </summary>
	void OnfinalComplete() {
		if(PlayerPrefsX.GetBool("ADS_LOCKED",true)){
			AdsController.ShowChartboostManually();
		}
	}
	/// <summary>
	/// A coroutine, so it must be started with StartCoroutine. It shows the white sprite at full
	/// alpha for 0.5 s, hides it, and only then calls CaptureButtonUp, so the overlay is
	/// transparent when the capture runs.
	/// </summary>
	IEnumerator White() {
		GameObject.Find("camera").audio.Play();
		GameObject.Find ("white").transform.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("white").transform.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		FSCMainScript.Instance.CaptureButtonUp();
		
	}
}
