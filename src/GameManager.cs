/*
 * Holds game state shared across scenes in one lazily created object that is not a component, so
 * it outlives scene loads. Drag scripts write the current and saved accessory positions here,
 * selection screens read and write the chosen item numbers and flags, and loadADObj fetches the
 * Android ad helper objects. loadDefaultObj resets only a handful of fields, and everything else
 * keeps its value until it is overwritten.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GameManager
{
	public int fb_share = 5;

	public GameObject pointer_sword1;
	public GameObject pointer_sword2;

	public GameObject pointer_bullet1;
	public GameObject pointer_bullet2;
	public GameObject pointer_rope;
	public GameObject pointer_bottle;
	public GameObject pointer_eye;
	public GameObject pointer_blotch1;
	public GameObject pointer_blotch2;
	public GameObject pointer_burn1;
	public GameObject pointer_burn2;
	public GameObject pointer_cut1;
	public GameObject pointer_cut2;
	public bool isgril;
	/// <summary>
	/// Updated by DragTool on every drag frame, so it holds the last dragged object's position,
	/// whichever object that was.
	/// </summary>
	public Vector3 position;
	/// <summary>
	/// Copies of position taken when the glasses, tie, hat or ring is released, so each accessory
	/// keeps its own spot.
	/// </summary>
	public Vector3 position_glasses;
	public Vector3 position_tie;
	public Vector3 position_hat;
	public Vector3 position_ring;

	//------------------doctor--------------------
	
	public GameObject pointer_cream;
	public GameObject pointer_feet;
	public GameObject pointer_tap;
	public GameObject pointer_cutter;
	public GameObject pointer_tweezer;
	public bool isfireTap;
	public bool isknife;
	public bool iscutter;
	public bool istweezer;
	//-----------------------------hairstyle--------------------
	public GameObject pointer_nail;
	public GameObject tap_bandage;
	public bool onceLaterPressed=false;

	public bool isToolMoveDone = false;
	public bool isDraged = false;
	/// <summary>
	/// Cleared by DragTool whenever any drag ends.
	/// </summary>
	public bool isdrag;
	/// <summary>
	/// Backing field for Instance, which stays null until the first access.
	/// </summary>
	private static GameManager instance;

	public bool iseyebag = false;
	public bool isCotton = false;

	public GameObject lipstick_upper;
	public GameObject blushon_brush;
	public GameObject eyeshade_brush;
	public GameObject lipstick;
	// for admob ACTIVITY SETUP
	
	public AndroidJavaClass adTest;
	public AndroidJavaObject _adTestObj;
	public AndroidJavaObject obj;
	public AndroidJavaObject admobADObj;

	public int i_Selecteddress;

	public int i_Selectednailcolor;
	public int i_Selectednail1;
	public int i_Selectednail2;
	public int i_Selectednail3;
	public int i_Selectednail4;
	public int i_Selectednail5;
	public int i_Selectednail6;
	public int i_Selectednail7;
	public int i_Selectednail8;
	public int i_Selectednail9;
	public int i_Selectednail10;

	public bool b_isFrameSelected;
	public bool b_isBackgroundSelected;
	public bool Renew = false;

	public bool IsShave;

	private GameObject gameSound;

	public bool b_isHairButtonClicked = false;

	public bool isdressupFirst = false;

	public bool b_isEyeshadeSelected;
	public bool b_isdressSelected;
	public bool b_isBagSelected;
	public bool b_isBlushonSelected;

	public bool b_isOtherstuffSelected;
	public bool b_isveilSelected;
	public bool b_isTextureSelected;
	public bool b_isBorderSelected;
	public bool b_istailSelected;

	public bool b_isshoeSelected;
	public bool b_iseyeshadeSelected;

	public bool isdialog_open=false;

	public float f_MixingAlpha;

	public ParticleSystem BubbleParticalsystem;
	public ParticleSystem DropwaterParticalSystem;

	public bool Showercomplete;
	public bool Shavefoamcomplete;

	public int i_SelectedItem = 0;		//This Internal counter tell how many items he has selected from all levels
	public int i_ItemCounter = 0;		//This Internal counter tell what level nuber of tools he has selected

	public GameObject pointer;
	public GameObject buttons;
	public GameObject tap1;
	public GameObject tap2;
	public GameObject back;
	public GameObject forward;
	public GameObject finalbtns;
	public GameObject btns;

	public GameObject cotton_arrow;
	public GameObject eyebag_arrow;
	public GameObject cucumber1;
	public GameObject cucumber2;

	public List<GameObject> vegetableList;
	public List<GameObject> ItemsList = new List<GameObject>();
	public bool SelectionAdsFlag = false;
	public bool FinalAdsFlag = false;
	public bool final_scene_flag = false;
	public bool selection_scene_flag = false;
	public bool b_IsDialogClicked = false;


	public bool sound=true;
	public bool rateusOnce=true;

	

	//private Constructor is the private and only available Constructor for the Singleton Design Pattern
		private GameManager(){
		
		}
		
		//Accessor to the Instance of the Singleton Object
		public static GameManager Instance{
			// Creates the object on first access and returns the same one afterwards; the private
			// constructor makes this the only way to get it.
			get{
				if(instance == null){
					instance = new GameManager();
				}
				return instance;
			}
		}
		
		/// <summary>
		/// Looks up the Java class, calls its static instance method and reads its static _instance
		/// field; this needs the Android Java runtime, so it belongs only in an Android build.
		/// </summary>
		public void loadADObj()
		{
			adTest = new AndroidJavaClass("com.plum.tacomaker.AdsClass");
			_adTestObj = adTest.CallStatic<AndroidJavaObject>("instance");
			obj = adTest.GetStatic<AndroidJavaObject>("_instance");
		}

		/// <summary>
		/// Returns the selection level, background, alpha and a few tool flags to their starting
		/// values, matching the field initialisers for level and background.
		/// </summary>
		public void loadDefaultObj()
		{
			isToolMoveDone=false;

			isCotton=false;
			iseyebag=false;
			i_SelectedLevel = "living";
			i_Selectedbg=1;
			f_MixingAlpha =0f;
		}
		
		/// <summary>
		/// Starts as living, and loadDefaultObj sets it back to living.
		/// </summary>
		public string i_SelectedLevel = "living";
		public int i_SelectedCharacter = 1;
		/// <summary>
		/// Selected item numbers start at 1, as the LOCKED keys in LockInApps do.
		/// </summary>
		public int i_SceneNo = 1;
		public int i_Selectedmat= 1;
		public int i_Selectedcot = 1;
		public int i_Selectedtoy = 1;
		public int i_Selectedsofa = 1;
		public int i_Selectedstick = 1;
		public int i_Selectedwing = 1;
		public int i_Selectedtie = 1;
		public int i_Selectednail = 1;
		public int i_Selectedbg = 1;
		
		public bool towelcomplete = true;
		public float Toweltime = 1.0f;

		public string s_DialogObjectName = string.Empty;

		public bool hairbrush=true;
}
