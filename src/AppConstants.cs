/*
 * Holds the app's string keys and identifiers as compile-time constants plus one static array,
 * grouped by use: dialog item names, the billing license key, the store product ids, analytics
 * event names and lock-state keys for each item category. SSTouchScript passes productList and the
 * STORE_UNLOCK_* ids to the billing calls and the FLURRY_STORE_UNLOCK_* names to the analytics
 * logger, so changing a value changes what is bought, matched or logged. Every member is const or
 * static, so callers read them through the type name and no instance of the component is needed.
 */
using UnityEngine;



public class AppConstants:MonoBehaviour {

	// Constants For Prefab in ui when it's called..
	public const string DIALOG_ITEM_COT="cot";
	public const string DIALOG_ITEM_MAT="mat";
	public const string DIALOG_ITEM_SOFA="sofa";
	public const string DIALOG_ITEM_TOY="toy";
	public const string DIALOG_ITEM_WALLPAPER="wallpaper";
	
	// For Out App ( Our Own )
	// Key for Inapp Story -- for InApp Billing..!
	public const string KEY="YOUR_GOOGLE_PLAY_LICENSE_KEY";

	
	/// <summary>
	/// Lists the seven product ids that SSTouchScript sends to GoogleIAB.queryInventory each time
	/// it is enabled. It can name STORE_UNLOCK_* constants declared further down because const
	/// values are fixed at compile time, so declaration order does not matter. A new store id must
	/// also be added here, or it is left out of the inventory query.
	/// </summary>
	public static string[] productList = {AppConstants.STORE_UNLOCK_ALL,AppConstants.STORE_UNLOCK_WALLPAPER,AppConstants.STORE_UNLOCK_COT,AppConstants.STORE_UNLOCK_MAT,AppConstants.STORE_UNLOCK_TOY,AppConstants.STORE_UNLOCK_SOFA,AppConstants.STORE_UNLOCK_ADS};
	
	// First Time Visit and Close ..!
	public const string IS_FIRST_TIME="isFirstTime";
	
	// For facebook
	public const string FACEBOOK_TEXT="Be mommy’s little helper and decorate the newborn baby’s first room with wonderful room decoration. Download NewBorn Baby Room Maker now and have ultimate room makeover fun.\nhttps://play.google.com/store/apps/details?id=com.zalvozo.newborn.baby.roommaker";
	
	// For Facebook Dialog..
	public const string FB_DIALOG ="fb_dialog";
	public const string RATING_DIALOG="rating_dialog";
	
	// For Play Count..!
	public const string PLAY_COUNT="play_count";
	
	// Store Constants
	public const string STORE_UNLOCK_ALL="nbbrm_unlock_all";
	/// <summary>
	/// Each STORE_UNLOCK_* value is passed to GoogleIAB.purchaseProduct and compared with
	/// purchase.productId using case-sensitive Equals in SSTouchScript. It must therefore match the
	/// id registered in the store character for character.
	/// </summary>
	public const string STORE_UNLOCK_WALLPAPER="nbbrm_unlock_wallpaper";
	public const string STORE_UNLOCK_COT="nbbrm_unlock_cot";
	public const string STORE_UNLOCK_MAT="nbbrm_unlock_mat";
	public const string STORE_UNLOCK_TOY="nbbrm_unlock_toy";
	public const string STORE_UNLOCK_SOFA="nbbrm_unlock_sofa";
	/// <summary>
	/// This id is included in productList, but neither purchase handler in SSTouchScript has a
	/// branch for it, so a purchase with this id unlocks nothing there.
	/// </summary>
	public const string STORE_UNLOCK_ADS="nbbrm_unlock_ads";
	
	// All Flurry Analytics Events
	public const string FLURRY_STORE ="Store";
	/// <summary>
	/// The FLURRY_STORE_UNLOCK_* values are analytics event names, not product ids. Their strings
	/// differ from the matching STORE_UNLOCK_* values, so swapping one for the other sends the
	/// wrong string to the billing or analytics call.
	/// </summary>
	public const string FLURRY_STORE_UNLOCK_ALL="nbbdc_unlock_all";
	public const string FLURRY_STORE_UNLOCK_WALLPAPER="nbbdc_unlock_wallpaper";
	public const string FLURRY_STORE_UNLOCK_COT="nbbdc_unlock_cot";
	public const string FLURRY_STORE_UNLOCK_MAT="nbbdc_unlock_mat";
	public const string FLURRY_STORE_UNLOCK_TOY="nbbdc_unlock_toy";
	public const string FLURRY_STORE_UNLOCK_SOFA="nbbdc_unlock_sofa";
	/// <summary>
	/// Unlike the other six store event names, this one does not share their common prefix.
	/// </summary>
	public const string FLURRY_STORE_UNLOCK_ADS="flurry_ppw_unlock_ads";
	
	
	public const string FLURRY_MOREFUN="MoreFun";
	public const string FLURRY_CAPTURE="Capture";
	public const string FLURRY_REPLAY="Replay";
	
	public const string FLURRY_FACEBOOK="facebook";
	public const string FLURRY_FACEBOOK_PAGE_LIKE="Zalvozo Page Like";
	
	public const string FLURRY_HOME="home";
	
	public const string FLURRY_PALLETE="pallete";
	public const string FLURRY_RESET="Reset";
	
	// Check MOMDRESSUP Lock/UnLock..
	public const string CHECK_MOMDRESSUP_UNLOCK_STATE="MOMDRESSUP_";
	/// <summary>
	/// Each lock group pairs a prefix ending in an underscore with locked-state keys that begin
	/// with that same prefix, so keys from different categories cannot collide.
	/// </summary>
	public const string MOMDRESSUP_LOCKED="MOMDRESSUP_LOCKED";
	
	
	// Check BABYCARE Lock/UnLock..
	public const string CHECK_BABYCARE_UNLOCK_STATE="BABYCARE_";
	public const string BABYCARE_LOCKED="BABYCARE_LOCKED";
	
	
	// Check ADS Lock/UnLock..
	public const string CHECK_ADS_UNLOCK_STATE="ADS_";
	public const string ADS_LOCKED="ADS_LOCKED";
	
	// Check Background State Lock/UnLock ..!
	public const string CHECK_BG_UNLOCK_STATE="BG_";
	/// <summary>
	/// The background, cot, toy, sofa and mat groups each define fifteen keys numbered 1 through
	/// 15, all shaped as prefix + number + "_LOCKED". An item beyond the fifteenth needs a new key
	/// in its group that follows the same shape.
	/// </summary>
	public const string BG_1_LOCKED="BG_1_LOCKED";
	public const string BG_2_LOCKED="BG_2_LOCKED";
	public const string BG_3_LOCKED="BG_3_LOCKED";
	public const string BG_4_LOCKED="BG_4_LOCKED";
	public const string BG_5_LOCKED="BG_5_LOCKED";
	public const string BG_6_LOCKED="BG_6_LOCKED";
	public const string BG_7_LOCKED="BG_7_LOCKED";
	public const string BG_8_LOCKED="BG_8_LOCKED";
	public const string BG_9_LOCKED="BG_9_LOCKED";
	public const string BG_10_LOCKED="BG_10_LOCKED";
	public const string BG_11_LOCKED="BG_11_LOCKED";
	public const string BG_12_LOCKED="BG_12_LOCKED";
	public const string BG_13_LOCKED="BG_13_LOCKED";
	public const string BG_14_LOCKED="BG_14_LOCKED";
	public const string BG_15_LOCKED="BG_15_LOCKED";
	
	
	// Check COT Lock/UnLock ..!
	public const string CHECK_COT_UNLOCK_STATE="COT_";
	public const string COT_1_LOCKED="COT_1_LOCKED";
	public const string COT_2_LOCKED="COT_2_LOCKED";
	public const string COT_3_LOCKED="COT_3_LOCKED";
	public const string COT_4_LOCKED="COT_4_LOCKED";
	public const string COT_5_LOCKED="COT_5_LOCKED";
	public const string COT_6_LOCKED="COT_6_LOCKED";
	public const string COT_7_LOCKED="COT_7_LOCKED";
	public const string COT_8_LOCKED="COT_8_LOCKED";
	public const string COT_9_LOCKED="COT_9_LOCKED";
	public const string COT_10_LOCKED="COT_10_LOCKED";
	public const string COT_11_LOCKED="COT_11_LOCKED";
	public const string COT_12_LOCKED="COT_12_LOCKED";
	public const string COT_13_LOCKED="COT_13_LOCKED";
	public const string COT_14_LOCKED="COT_14_LOCKED";
	public const string COT_15_LOCKED="COT_15_LOCKED";
	
	// Check TOY Lock/UnLock ..!
	public const string CHECK_TOY_UNLOCK_STATE="TOY_";
	public const string TOY_1_LOCKED="TOY_1_LOCKED";
	public const string TOY_2_LOCKED="TOY_2_LOCKED";
	public const string TOY_3_LOCKED="TOY_3_LOCKED";
	public const string TOY_4_LOCKED="TOY_4_LOCKED";
	public const string TOY_5_LOCKED="TOY_5_LOCKED";
	public const string TOY_6_LOCKED="TOY_6_LOCKED";
	public const string TOY_7_LOCKED="TOY_7_LOCKED";
	public const string TOY_8_LOCKED="TOY_8_LOCKED";
	public const string TOY_9_LOCKED="TOY_9_LOCKED";
	public const string TOY_10_LOCKED="TOY_10_LOCKED";
	public const string TOY_11_LOCKED="TOY_11_LOCKED";
	public const string TOY_12_LOCKED="TOY_12_LOCKED";
	public const string TOY_13_LOCKED="TOY_13_LOCKED";
	public const string TOY_14_LOCKED="TOY_14_LOCKED";
	public const string TOY_15_LOCKED="TOY_15_LOCKED";
	
	// Check SOFA Lock/UnLock ..!
	public const string CHECK_SOFA_UNLOCK_STATE="SOFA_";
	public const string SOFA_1_LOCKED="SOFA_1_LOCKED";
	public const string SOFA_2_LOCKED="SOFA_2_LOCKED";
	public const string SOFA_3_LOCKED="SOFA_3_LOCKED";
	public const string SOFA_4_LOCKED="SOFA_4_LOCKED";
	public const string SOFA_5_LOCKED="SOFA_5_LOCKED";
	public const string SOFA_6_LOCKED="SOFA_6_LOCKED";
	public const string SOFA_7_LOCKED="SOFA_7_LOCKED";
	public const string SOFA_8_LOCKED="SOFA_8_LOCKED";
	public const string SOFA_9_LOCKED="SOFA_9_LOCKED";
	public const string SOFA_10_LOCKED="SOFA_10_LOCKED";
	public const string SOFA_11_LOCKED="SOFA_11_LOCKED";
	public const string SOFA_12_LOCKED="SOFA_12_LOCKED";
	public const string SOFA_13_LOCKED="SOFA_13_LOCKED";
	public const string SOFA_14_LOCKED="SOFA_14_LOCKED";
	public const string SOFA_15_LOCKED="SOFA_15_LOCKED";
	
	// Check MAT Lock/UnLock ..!
	public const string CHECK_MAT_UNLOCK_STATE="MAT_";
	public const string MAT_1_LOCKED="MAT_1_LOCKED";
	public const string MAT_2_LOCKED="MAT_2_LOCKED";
	public const string MAT_3_LOCKED="MAT_3_LOCKED";
	public const string MAT_4_LOCKED="MAT_4_LOCKED";
	public const string MAT_5_LOCKED="MAT_5_LOCKED";
	public const string MAT_6_LOCKED="MAT_6_LOCKED";
	public const string MAT_7_LOCKED="MAT_7_LOCKED";
	public const string MAT_8_LOCKED="MAT_8_LOCKED";
	public const string MAT_9_LOCKED="MAT_9_LOCKED";
	public const string MAT_10_LOCKED="MAT_10_LOCKED";
	public const string MAT_11_LOCKED="MAT_11_LOCKED";
	public const string MAT_12_LOCKED="MAT_12_LOCKED";
	public const string MAT_13_LOCKED="MAT_13_LOCKED";
	public const string MAT_14_LOCKED="MAT_14_LOCKED";
	public const string MAT_15_LOCKED="MAT_15_LOCKED";
	

	
	
}
