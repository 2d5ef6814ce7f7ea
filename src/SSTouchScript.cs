/*
 * Runs the in-app store. Buy buttons start a purchase for one product id and log a matching
 * analytics event. Enabling the component initializes billing, queries inventory for
 * AppConstants.productList and subscribes nine billing callbacks, which disabling removes.
 * Purchases reported by purchaseSucceededEvent or returned by the inventory query are mapped by
 * product id to a Utils unlock call; the other callbacks only log. backButton is the only method
 * here that changes scene, loading GameManager.Instance.i_SceneNo.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


// Touch Screen Respond Of Store Asset Version
public class SSTouchScript : MonoBehaviour {
	GameObject bgSoundObject;
	
	// Animation.
	float speed = 10.0f;
	bool isDragble = true;

	// Use this for initialization
	void Start () {
		Debug.Log ("Store Touch script ..!");
	}


	// Buying Call Methods
	
	public void Buy_All_ButtonClick()
	{
		// Each Buy_* method only starts the purchase. The unlock happens later, when the success
		// callback arrives in purchaseSucceededEvent.
		GoogleIAB.purchaseProduct(AppConstants.STORE_UNLOCK_ALL);
		FlurryAgent.Instance.logEvent (AppConstants.FLURRY_STORE_UNLOCK_ALL);
	}
	public void Buy_wallpaper_ButtonClick()
	{
		GoogleIAB.purchaseProduct(AppConstants.STORE_UNLOCK_WALLPAPER);
		FlurryAgent.Instance.logEvent (AppConstants.FLURRY_STORE_UNLOCK_WALLPAPER);
	}
	public void Buy_cot_ButtonClick()
	{
		GoogleIAB.purchaseProduct(AppConstants.STORE_UNLOCK_COT);
		FlurryAgent.Instance.logEvent (AppConstants.FLURRY_STORE_UNLOCK_COT);
	}

	public void Buy_mat_ButtonClick()
	{
		GoogleIAB.purchaseProduct(AppConstants.STORE_UNLOCK_MAT);
		FlurryAgent.Instance.logEvent (AppConstants.FLURRY_STORE_UNLOCK_MAT);
	}
	public void Buy_sofa_ButtonClick()
	{
		GoogleIAB.purchaseProduct(AppConstants.STORE_UNLOCK_SOFA);
		FlurryAgent.Instance.logEvent (AppConstants.FLURRY_STORE_UNLOCK_SOFA);
	}

	public void Buy_toy_ButtonClick()
	{
		GoogleIAB.purchaseProduct(AppConstants.STORE_UNLOCK_TOY);
		FlurryAgent.Instance.logEvent (AppConstants.FLURRY_STORE_UNLOCK_TOY);
	}


	
	// Back button Touch..!
	public void backButton(){
		
		Debug.Log ("Back button called ..! ");
		
		// Reads the scene index from the GameManager singleton, which must already exist and hold
		// a valid index.
		Application.LoadLevel (GameManager.Instance.i_SceneNo);
		
	}

	void OnEnable()
	{
		Debug.Log ("OnEnable called..!");
		// Initialize Google InAPP Billings ...
		GoogleIAB.init(AppConstants.KEY);
		
		// Query Inventory ..!
		GoogleIAB.queryInventory(AppConstants.productList);
		
		
		// Every += here has a matching -= in OnDisable, so the handlers do not stack up over
		// repeated enables and a disabled store stops receiving callbacks.
		GoogleIABManager.billingSupportedEvent 	+= billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent 	+= queryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += purchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent  += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent 	 += purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
	}


	void OnDisable()
	{
		
		Debug.Log ("OnDisable called..!");
		GoogleIABManager.billingSupportedEvent 	-= billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent -= billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent 	-= queryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent -=  purchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent  -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent 	 -= purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
	}

	void billingSupportedEvent()
	{
		Debug.Log( "**** billingSupportedEvent******" );
	}

	void billingNotSupportedEvent( string error )
	{
		
		Debug.Log( "**** billingNotSupportedEvent**** " + error );
	}
	
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "**** queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		
		// purchases is read at the same index as skus, so only purchases whose index is below
		// skus.Count are checked. With 7 skus and 2 purchases, purchases[0] and purchases[1] are
		// checked; with 1 sku and 2 purchases, only purchases[0] is.
		for (int i=0; i<skus.Count; i++) {
			Debug.Log ("Sku name-->" + skus[i].productId);

			if(i < purchases.Count)
			{
				if(purchases[i].productId.Equals(AppConstants.STORE_UNLOCK_ALL))
				{
					Utils.unlockAll();
				}
				else if(purchases[i].productId.Equals(AppConstants.STORE_UNLOCK_COT))
				{
					Utils.unlockCots();
				}
				else if(purchases[i].productId.Equals(AppConstants.STORE_UNLOCK_MAT) )
				{
					Utils.unlockMAt();
				}
				else if(purchases[i].productId.Equals(AppConstants.STORE_UNLOCK_SOFA))
				{
					Utils.unlockSofa();
				}
				else if(purchases[i].productId.Equals(AppConstants.STORE_UNLOCK_TOY) )
				{
					Utils.unlockToy();
				}
				else if(purchases[i].productId.Equals(AppConstants.STORE_UNLOCK_WALLPAPER) )
				{
					Utils.unlockWallpaper();
				}
			}
			
			// Consumption of this fixed id is requested once per sku entry, whether or not any
			// branch above matched.
			GoogleIAB.consumeProduct("android.test.purchased");
		}
	}
	
	
	void queryInventoryFailedEvent( string error)
	{
		Debug.Log ( "**** queryInventoryFailedEvent: " + error);
	}

	void purchaseCompleteAwaitingVerificationEvent( string purchaseData, string signature )
	{
		Debug.Log("**** purchaseCompleteAwaitingVerificationEvent. purchaseData: " + purchaseData + ", signature: " + signature );
	}
	
	
	void purchaseSucceededEvent( GooglePurchase purchase )
	{


		// Consumption of the same fixed id is requested before the purchased id is examined, on
		// every successful purchase.
		GoogleIAB.consumeProduct("android.test.purchased");
		Debug.Log ( "**** purchaseSucceededEvent: " + purchase );
		
		Debug.Log ("Sku name-->" + purchase.productId);
		
		// Uses the same id-to-unlock mapping as the inventory handler, with TOY and SOFA tested in
		// the other order; since the ids are distinct, the order does not change the result.
		if(purchase.productId.Equals(AppConstants.STORE_UNLOCK_ALL))
		{
			Utils.unlockAll();
		}
		else if(purchase.productId.Equals(AppConstants.STORE_UNLOCK_COT))
		{
			Utils.unlockCots();
		}
		else if(purchase.productId.Equals(AppConstants.STORE_UNLOCK_MAT) )
		{
			Utils.unlockMAt();
		}
		else if(purchase.productId.Equals(AppConstants.STORE_UNLOCK_TOY))
		{
			Utils.unlockToy();
		}
		else if(purchase.productId.Equals(AppConstants.STORE_UNLOCK_SOFA) )
		{
			Utils.unlockSofa();
		}
		else if(purchase.productId.Equals(AppConstants.STORE_UNLOCK_WALLPAPER) )

		{
			Utils.unlockWallpaper();
		}
	}
	
	void purchaseFailedEvent( string error )
	{

		Debug.Log("**** purchaseFailedEvent: " + error);
	}
	
	void consumePurchaseSucceededEvent( GooglePurchase purchase )
	{
		Debug.Log ( "**** consumePurchaseSucceededEvent: " + purchase );
	}
	
	void consumePurchaseFailedEvent( string error )
	{
		Debug.Log ( "**** consumePurchaseFailedEvent: " + error );
	}
// In App Purchase Region Ends Here..!

}
