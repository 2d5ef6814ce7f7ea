/*
 * Seeds the saved lock state on the first launch. Ads are marked locked, and in each of the cot,
 * toy, mat, sofa and background sets items 1 to 9 start open while 10 to 15 start locked. A stored
 * first-time flag makes later launches skip all of it, so changes made by the Utils unlock methods
 * are never undone.
 */
using UnityEngine;

public class LockInApps : MonoBehaviour {
	/// <summary>
	/// Runs each time a scene with this component starts; the guard below makes the repeat runs do
	/// nothing.
	/// </summary>
	void Start () 
	{
		// A missing key reads as false, so only a fresh install, or one with cleared prefs, enters
		// this block.
		if(!PlayerPrefsX.GetBool("isFirstTime",false)) 
		{
			// Once this is true, the block never runs again unless the prefs are deleted.
			PlayerPrefsX.SetBool("isFirstTime", true);
			// Ads start locked; Utils.unlockAds sets this false, and unlockAll leaves it alone.
			PlayerPrefsX.SetBool("ADS_LOCKED",true);

			// Every key is stored as 1 or 0 through PlayerPrefsX, and the number in each name is
			// the item number, with 1 to 9 open.
			PlayerPrefsX.SetBool("COT_1_LOCKED",false);
			PlayerPrefsX.SetBool("COT_2_LOCKED",false);
			PlayerPrefsX.SetBool("COT_3_LOCKED",false);
			PlayerPrefsX.SetBool("COT_4_LOCKED",false);
			PlayerPrefsX.SetBool("COT_5_LOCKED",false);
			PlayerPrefsX.SetBool("COT_6_LOCKED",false);
			PlayerPrefsX.SetBool("COT_7_LOCKED",false);
			PlayerPrefsX.SetBool("COT_8_LOCKED",false);
			PlayerPrefsX.SetBool("COT_9_LOCKED",false);
			// Items 10 to 15 of each set start locked; the Utils unlock methods clear 9 to 15,
			// which changes only these six because 9 is already open.
			PlayerPrefsX.SetBool("COT_10_LOCKED",true);
			PlayerPrefsX.SetBool("COT_11_LOCKED",true);
			PlayerPrefsX.SetBool("COT_12_LOCKED",true);
			PlayerPrefsX.SetBool("COT_13_LOCKED",true);
			PlayerPrefsX.SetBool("COT_14_LOCKED",true);
			PlayerPrefsX.SetBool("COT_15_LOCKED",true);
		
			PlayerPrefsX.SetBool("TOY_1_LOCKED",false);
			PlayerPrefsX.SetBool("TOY_2_LOCKED",false);
			PlayerPrefsX.SetBool("TOY_3_LOCKED",false);
			PlayerPrefsX.SetBool("TOY_4_LOCKED",false);
			PlayerPrefsX.SetBool("TOY_5_LOCKED",false);
			PlayerPrefsX.SetBool("TOY_6_LOCKED",false);
			PlayerPrefsX.SetBool("TOY_7_LOCKED",false);
			PlayerPrefsX.SetBool("TOY_8_LOCKED",false);
			PlayerPrefsX.SetBool("TOY_9_LOCKED",false);
			PlayerPrefsX.SetBool("TOY_10_LOCKED",true);
			PlayerPrefsX.SetBool("TOY_11_LOCKED",true);
			PlayerPrefsX.SetBool("TOY_12_LOCKED",true);
			PlayerPrefsX.SetBool("TOY_13_LOCKED",true);
			PlayerPrefsX.SetBool("TOY_14_LOCKED",true);
			PlayerPrefsX.SetBool("TOY_15_LOCKED",true);

			PlayerPrefsX.SetBool("MAT_1_LOCKED",false);
			PlayerPrefsX.SetBool("MAT_2_LOCKED",false);
			PlayerPrefsX.SetBool("MAT_3_LOCKED",false);
			PlayerPrefsX.SetBool("MAT_4_LOCKED",false);
			PlayerPrefsX.SetBool("MAT_5_LOCKED",false);
			PlayerPrefsX.SetBool("MAT_6_LOCKED",false);
			PlayerPrefsX.SetBool("MAT_7_LOCKED",false);
			PlayerPrefsX.SetBool("MAT_8_LOCKED",false);
			PlayerPrefsX.SetBool("MAT_9_LOCKED",false);
			PlayerPrefsX.SetBool("MAT_10_LOCKED",true);
			PlayerPrefsX.SetBool("MAT_11_LOCKED",true);
			PlayerPrefsX.SetBool("MAT_12_LOCKED",true);
			PlayerPrefsX.SetBool("MAT_13_LOCKED",true);
			PlayerPrefsX.SetBool("MAT_14_LOCKED",true);
			PlayerPrefsX.SetBool("MAT_15_LOCKED",true);
	
			PlayerPrefsX.SetBool("SOFA_1_LOCKED",false);
			PlayerPrefsX.SetBool("SOFA_2_LOCKED",false);
			PlayerPrefsX.SetBool("SOFA_3_LOCKED",false);
			PlayerPrefsX.SetBool("SOFA_4_LOCKED",false);
			PlayerPrefsX.SetBool("SOFA_5_LOCKED",false);
			PlayerPrefsX.SetBool("SOFA_6_LOCKED",false);
			PlayerPrefsX.SetBool("SOFA_7_LOCKED",false);
			PlayerPrefsX.SetBool("SOFA_8_LOCKED",false);
			PlayerPrefsX.SetBool("SOFA_9_LOCKED",false);
			PlayerPrefsX.SetBool("SOFA_10_LOCKED",true);
			PlayerPrefsX.SetBool("SOFA_11_LOCKED",true);
			PlayerPrefsX.SetBool("SOFA_12_LOCKED",true);
			PlayerPrefsX.SetBool("SOFA_13_LOCKED",true);
			PlayerPrefsX.SetBool("SOFA_14_LOCKED",true);
			PlayerPrefsX.SetBool("SOFA_15_LOCKED",true);

			// Background keys use the BG prefix, which Utils.unlockWallpaper clears.
			PlayerPrefsX.SetBool("BG_1_LOCKED",false);
			PlayerPrefsX.SetBool("BG_2_LOCKED",false);
			PlayerPrefsX.SetBool("BG_3_LOCKED",false);
			PlayerPrefsX.SetBool("BG_4_LOCKED",false);
			PlayerPrefsX.SetBool("BG_5_LOCKED",false);
			PlayerPrefsX.SetBool("BG_6_LOCKED",false);
			PlayerPrefsX.SetBool("BG_7_LOCKED",false);
			PlayerPrefsX.SetBool("BG_8_LOCKED",false);
			PlayerPrefsX.SetBool("BG_9_LOCKED",false);
			PlayerPrefsX.SetBool("BG_10_LOCKED",true);
			PlayerPrefsX.SetBool("BG_11_LOCKED",true);
			PlayerPrefsX.SetBool("BG_12_LOCKED",true);
			PlayerPrefsX.SetBool("BG_13_LOCKED",true);
			PlayerPrefsX.SetBool("BG_14_LOCKED",true);
			PlayerPrefsX.SetBool("BG_15_LOCKED",true);
		}
		
	}
}
