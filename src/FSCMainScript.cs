/*
 * Drives the end-of-scene share and save buttons: a capture path that saves the screen to the
 * device gallery through native Android calls, and a Facebook path that initializes the SDK, logs
 * in, grabs the current frame as a PNG and posts it to the user's photos before logging out. Both
 * paths hide the button group held in GameManager.finalbtns while the screen is read, so the
 * buttons stay out of the image, and show it again afterwards. Start must run first, because it
 * fills that shared reference, which disableButtons and enableButtons rely on.
 */
using UnityEngine;
using System.Collections;
using Facebook;
using System;

public class FSCMainScript : MonoBehaviour
{
	private static FSCMainScript instance;
	
	/// <summary>
	/// Lazily found with FindObjectOfType on first access and then cached; it stays null while no
	/// instance exists in the scene.
	/// </summary>
	public static FSCMainScript Instance {
		get {
			if (instance == null) {
				instance = (FSCMainScript)FindObjectOfType (typeof(FSCMainScript));
			}
			return instance;
		}
	}

	private GameObject BtnReplay;
	private GameObject BtnCapture;
	private GameObject BtnFacebook;
	
	void Start ()
	{
		GameManager.Instance.finalbtns = GameObject.Find ("fb_btns");
	
	}
	// Update is called once per frame
	void Update ()
	{
		
	}
	private Vector3 screenPoint;
	private Vector3 offset;

	public void FacebookButtonUp() {
		Debug.Log("hello");
		// Slides the button group to x -3.42 at speed 5; the Facebook chain itself begins at
		// CallFBInit, not here.
		iTween.MoveTo(GameObject.Find ("fb_btns"), iTween.Hash("x", -3.42,"speed", 5f));
		AdsHandler.Instance.loadAndroidNative ();
		AdsHandler.Instance.obj.Call("isNetworkOnline");
		FlurryAgent.Instance.logEvent ("facebook");
	}
	public void CaptureButtonUp() {
		Debug.Log("hello");
		CaptureScreen();
		FlurryAgent.Instance.logEvent ("Capture");
	}
	
	private void CallFBInit ()
	{
		// OnInitComplete continues the chain once the SDK is ready; OnHideUnity only logs
		// visibility changes.
		FB.Init (OnInitComplete, OnHideUnity, null);
	}
	private void OnInitComplete ()
	{
		Debug.Log ("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
		CallFBLogin ();
		// Hides the buttons before login so they are absent from the later screenshot;
		// LoginCallback or TakeScreenshot shows them again.
		disableButtons();
	}
	
	private void OnHideUnity (bool isGameShown)
	{
		Debug.Log ("Is game showing? " + isGameShown);
	}

	public string ApiQuery = String.Empty;

	private void CallFBLogin() {
		// publish_actions is the permission the me/photos POST in TakeScreenshot needs.
		FB.Login("email,publish_actions", LoginCallback );
	}

	void LoginCallback(FBResult result){
		if (FB.IsLoggedIn) {
			StartCoroutine (TakeScreenshot ());
			AdsHandler.Instance.obj.Call("showWaitDialog");
		}
		else{
			enableButtons();
			Debug.Log("The use is not logged in properly **");
		}

		Debug.Log ("LoginCallback****** Called****");

	}


	IEnumerator TakeScreenshot ()
	{
		// Waiting for the end of the frame lets rendering finish, so ReadPixels copies a complete
		// frame rather than a partly drawn one.
		yield return new WaitForEndOfFrame ();
		int width = Screen.width;
		int height = Screen.height;
		// Sized to the full screen, e.g. 1280x720, in RGB24 without mipmaps, so the PNG carries no
		// alpha channel.
		Texture2D tex = new Texture2D (width, height, TextureFormat.RGB24, false);
		tex.ReadPixels (new Rect (0, 0, width, height), 0, 0);
		tex.Apply ();
		// The pixels are already copied, so the buttons can return before the upload starts.
		enableButtons ();
		byte[] screenshot = tex.EncodeToPNG ();
		// Frees the texture once the PNG bytes exist; only the byte array is uploaded.
		Destroy (tex);
		var wwwForm = new WWWForm ();
		wwwForm.AddBinaryData ("image", screenshot, "InteractiveConsole.png");
		wwwForm.AddField ("message", "Be mommy’s little helper and decorate the newborn baby’s first room with wonderful room decoration. Download NewBorn Baby Room Maker now and have ultimate room makeover fun.\n" +
		                  "https://play.google.com/store/apps/details?id=com.example.babyroom");
		FB.API ("me/photos", Facebook.HttpMethod.POST, Callback, wwwForm);
	}



	
	private void Callback (FBResult result)
	{ 
		 
		AdsHandler.Instance.loadAndroidNative ();
		AdsHandler.Instance.obj.Call ("hideWaitDialog");
		// Logs out on every result, error or not, so each share goes through login again.
		CallFBLogout();
		if (result.Error != null) {
			Debug.Log ("Error Response:\n" + result.Error);
		} else if (!ApiQuery.Contains ("/picture")) {
			Debug.Log ("Success Response:\n" + result.Text);
			AdsHandler.Instance.loadAndroidNative ();
			AdsHandler.Instance.obj.Call ("showToast", "Photo posted successfully !");
		}else {
			Debug.Log ("Success Response:\n");
		}
		
	}
	
	private void CallFBLogout ()
	{
		FB.Logout ();
	}
	
	public void disableButtons(){
		GameManager.Instance.finalbtns.SetActive (false);
	}
	
	public void enableButtons(){

		GameManager.Instance.finalbtns.SetActive (true);
	}

	public void CaptureScreen ()
	{
		Debug.Log("hello");
		// Hidden here and shown again in screenShotCapture.
		disableButtons ();
		AdsHandler.Instance.loadAndroidNative ();
		AdsHandler.Instance.obj.Call ("showProgressDialog");
		FlurryAgent.Instance.logEvent ("Capture");
		string filename = "screenshot.png";
		// A relative file name is written under persistentDataPath on mobile, the same folder
		// screenShotCapture hands to savePhoto.
		Application.CaptureScreenshot (filename);
		Debug.Log ("Application Data-->" + Application.persistentDataPath);
		
	
	}

	public void screenShotCapture ()
	{
		Debug.Log ("call back  of capture screenshot");
		AdsHandler.Instance.loadAndroidNative ();
		AdsHandler.Instance.obj.Call ("savePhoto", Application.persistentDataPath);
		enableButtons ();
		AdsHandler.Instance.loadAndroidNative ();
		AdsHandler.Instance.obj.Call ("showToast", "Wallpaper personalized successfully !");
		
	}

	private void ResetAccScene(){
		GameObject.Find("ParticleFirst").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("ParticleSecond").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("ParticleThird").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("ParticleFourth").GetComponent<ParticleSystem>().Stop();
	}
}
