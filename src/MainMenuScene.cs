/*
 * Runs the main menu: on start it counts visits to show a rating dialog every third time, plays
 * the intro tweens, and shows or hides banner and interstitial ads according to the ADS_LOCKED
 * flag. Button handlers play a click sound and then change scene, open native dialogs, or start
 * the ad-removal purchase. While the object is enabled it subscribes to the Google in-app billing
 * events, and both a completed purchase and the inventory query can unlock ads when the product id
 * nbbrm_unlock_ads is seen.
 */
using UnityEngine;
using System.Collections.Generic;

public class MainMenuScene : MonoBehaviour
{
	private GameObject play;
	private GameObject morefun;
	private GameObject store;
	private GameObject title;
	private GameObject stars;
	private GameObject sparkles;
	
	private GameObject Btnclick;
	// Use this for initialization
	void Start ()
	{
		// Adds a new LockInApps component to this object each time the menu starts.
		gameObject.AddComponent<LockInApps> ();
		// Visit counter kept in PlayerPrefs: the first start reads 0 and stores 1, so the dialog
		// appears on the 3rd, 6th, 9th start and so on.
		int i_Count = PlayerPrefs.GetInt ("rating_dialog", 0);
		i_Count++;
		PlayerPrefs.SetInt ("rating_dialog", i_Count);

        Debug.Log("rating value"+PlayerPrefs.GetInt ("rating_dialog", 0));
		if (PlayerPrefs.GetInt ("rating_dialog", 0) % 3 == 0) {
			ShowRateUsDialog();
		} 
		
		GameManager.Instance.i_SceneNo = 1;
		Btnclick = GameObject.Find ("btnpress");
		play = GameObject.Find ("play");
		morefun = GameObject.Find ("morefun");
		store = GameObject.Find ("store");
		
		// The object named tacos is held in the stars field; a sortingOrder of 11 draws its
		// particles above renderers with lower orders in the same sorting layer.
		stars = GameObject.Find ("tacos");
		stars.GetComponent<ParticleSystem> ();
		stars.renderer.sortingOrder = 11;

		
		// iTween calls OnAnimationComplete by name on this object when the move ends, so renaming
		// that method stops the buttons from sliding in.
		iTween.MoveTo (GameObject.Find ("moving"),iTween.Hash ("y", 4.75,"speed",8f,"time",0.5f,"oncomplete", "OnAnimationComplete", "oncompletetarget", gameObject));
		// pingPong loops rock each object back and forth between its start angle and the target z
		// angle without end.
		iTween.RotateTo (morefun, iTween.Hash ("z", 10, "speed", 10f,"time",1f,"loopType",iTween.LoopType.pingPong));
		iTween.RotateTo (store, iTween.Hash ("z", -10, "speed", 10f, "time", 1f,"loopType",iTween.LoopType.pingPong));
		iTween.RotateTo (GameObject.Find ("toy1"), iTween.Hash ("z", -4, "speed", 10f, "time", 0.5f,"loopType",iTween.LoopType.pingPong));
		iTween.RotateTo (GameObject.Find ("toy2"), iTween.Hash ("z", 4, "speed", 10f, "time", 0.5f,"loopType",iTween.LoopType.pingPong));
		
		// ADS_LOCKED defaults to true, so ads show until the flag is stored as false.
		if(PlayerPrefsX.GetBool("ADS_LOCKED",true))
		{
			AdsHandler.Instance.VisibleAdmob();				
			AdsHandler.Instance.ShowAdmobInterstitial();
		}else
		{
			AdsHandler.Instance.HideAdmob();
		}	
	}

	void OnAnimationComplete(){
		
		Utils.ZoomInOutModifier (play, 0.5f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier (GameObject.Find ("gift"), 0.7f, 1.1f, 1.1f, 1.1f);
		// Slides play, store and morefun in to their final x positions with bounce easing.
		iTween.MoveTo (play, iTween.Hash ("x", 2.78f, "speed", 8f, "time", 0.5f,"easeType",iTween.EaseType.easeOutBounce, "oncompletetarget", gameObject));
		iTween.MoveTo (store, iTween.Hash ("x", 2.85f, "speed", 8f, "time", 0.5f, "easeType",iTween.EaseType.easeInBounce,"oncompletetarget", gameObject));
		iTween.MoveTo (morefun, iTween.Hash ("x", 2.85f, "speed", 8f, "time", 0.5f, "easeType",iTween.EaseType.easeInBounce,"oncompletetarget", gameObject));
	}
	
	void OnDragon(){
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// On Android the Escape key is the back button; the native alert receives the method name
		// exitGame and the object name MainMenu, matching exitGame below.
		if (Application.platform == RuntimePlatform.Android) {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				AdsHandler.Instance.loadAndroidNative ();
				AdsHandler.Instance.obj.Call ("showAlert", "exitGame", "MainMenu", "Are you sure you want to exit ?");
			}
		}
		
	}
	
	void onGift(){
		Btnclick.audio.Play ();
		// Shows the stored play_count; a positive count slides fb_dialog to x 0.02, while 0 shows
		// an unlock toast instead.
		GameObject.Find ("play_time").GetComponent<tk2dTextMesh> ().text = "" + PlayerPrefs.GetInt ("play_count", 0);
		if (PlayerPrefs.GetInt ("play_count", 0) > 0) {
			// Only a count of exactly 1 empties the s label; larger counts leave it as is.
			if (PlayerPrefs.GetInt ("play_count", 0) == 1) {
				GameObject.Find ("s").GetComponent<tk2dTextMesh> ().text = "";
			}
			iTween.MoveTo (GameObject.Find ("fb_dialog"), iTween.Hash ("x", 0.02f, "speed", 5.5f, "time", 0.5f));
		} else {
			AdsHandler.Instance.loadAndroidNative ();
			AdsHandler.Instance.obj.Call ("showToast", "Congratulations! Character 4 Unlocked Successfully!");
		}
	}
	
	
	void onTitle(){
		stars.GetComponent<ParticleSystem> ().Play ();
	}
	void OnPlay(){
		Btnclick.audio.Play ();
		// Build index 2; OnStore loads index 4, so reordering scenes in the build settings changes
		// where these buttons lead.
		Application.LoadLevel (2);
	}

	void OnStore(){

		Btnclick.audio.Play ();
		Application.LoadLevel (4);
		FlurryAgent.Instance.logEvent ("Store");
	}
	
	void OnMorefun(){
		Btnclick.audio.Play ();
		AdsHandler.Instance.loadAndroidNative ();
		AdsHandler.Instance.LoadZalvozoMoreFun ();
		FlurryAgent.Instance.logEvent ("MoreFun");
		
	}

	/// <summary>
	/// The string argument is not read; Application.Quit does nothing in the editor.
	/// </summary>
	public void exitGame(string message){
		Debug.Log ("inside the exitGame");
		Application.Quit ();
	}
	
	
	void cross(){
		GameObject.Find ("btnpress").audio.Play ();
		// Slides fb_dialog back to x -8.94, undoing the move in onGift.
		iTween.MoveTo (GameObject.Find ("fb_dialog"), iTween.Hash ("x", -8.94f, "speed", 5.5f, "time", 0.5f));
	}
	
	void removeAds(){
		
		// Starts the purchase; the outcome arrives through purchaseSucceededEvent or
		// purchaseFailedEvent, subscribed in OnEnable.
		GoogleIAB.purchaseProduct ("nbbrm_unlock_ads");
		FlurryAgent.Instance.logEvent ("flurry_ppw_unlock_ads");
	
	}
	
	public void ShowRateUsDialog(){
		// Drops RatingDialog onto a fixed position with a bounce over one second.
		iTween.MoveTo (GameObject.Find ("RatingDialog"), iTween.Hash ("position", new Vector3(-0.1140528f,-0.72f,0),"easeType",iTween.EaseType.easeOutBounce,"time", 1f, "oncompletetarget", gameObject));

	}
	
	void OnEnable(){
		Debug.Log ("OnEnable called..!");
		// Initializes billing and queries the products in AppConstants.productList each time this
		// object is enabled; results come back through the events subscribed below.
		GoogleIAB.init("YOUR_GOOGLE_PLAY_LICENSE_KEY");  
		GoogleIAB.queryInventory(AppConstants.productList);
		
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += purchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
		
	}
	
	/// <summary>
	/// Removes each handler added in OnEnable, so the static manager events keep no reference to
	/// this object once it is disabled or destroyed; any new handler needs a matching line in both
	/// methods.
	/// </summary>
	void OnDisable(){
		Debug.Log ("OnDisable called..!");
		GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent -= billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent -= purchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;	
		
		
	}
	
	
	void billingSupportedEvent() {
		Debug.Log( "**** billingSupportedEvent******" );
	}
	
	
	void billingNotSupportedEvent(string error) {
		Debug.Log( "**** billingNotSupportedEvent**** " + error);
	}
	
	
	void queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) {
		Debug.Log(string.Format("**** queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count));
		// Walks the returned skus, logging each one and checking the purchase at the same index
		// when that index exists.
		for(int i=0;i<skus.Count;i++)
		{
			Debug.Log("Sku name-->"+skus[i].productId);
			if(i < purchases.Count && purchases[i].productId.Equals("nbbrm_unlock_ads"))
			{
				Utils.unlockAds();
			}
			GoogleIAB.consumeProduct("android.test.purchased");
		}
		
	}
	
	
	void queryInventoryFailedEvent(string error) {
		Debug.Log( "**** queryInventoryFailedEvent: " + error );
	}
	
	
	void purchaseCompleteAwaitingVerificationEvent(string purchaseData, string signature) {
		Debug.Log("**** purchaseCompleteAwaitingVerificationEvent. purchaseData: " + purchaseData + ", signature: " + signature);
	}
	
	
	void purchaseSucceededEvent(GooglePurchase purchase) {
		Debug.Log("**** purchaseSucceededEvent: " + purchase);
		Debug.Log("Sku name-->"+purchase.productId);
		// Only the ad-removal product id unlocks ads; any other product is just logged.
		if(purchase.productId.Equals("nbbrm_unlock_ads"))
		{
			Utils.unlockAds();
		}
	}
	
	
	void purchaseFailedEvent(string error) {
		Debug.Log( "**** purchaseFailedEvent: " + error );
	}
	
	
	void consumePurchaseSucceededEvent(GooglePurchase purchase) {
		Debug.Log("**** consumePurchaseSucceededEvent: " + purchase );
	}
	
	
	void consumePurchaseFailedEvent(string error) {
		Debug.Log( "**** consumePurchaseFailedEvent: " + error );
	}
	
	

}
