/*
 * On start, bounces ScrollableArea_Horizontal to x = 8.8 over three seconds and shows or hides ads
 * by the ADS_LOCKED flag. The Android back key destroys the music object and loads level 1.
 */
using UnityEngine;

public class SceneSelectionScript : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{
				iTween.MoveTo (GameObject.Find ("ScrollableArea_Horizontal"),
                iTween.Hash ("x",
					8.8f, "easeType", iTween.EaseType.easeOutBounce, "time", 3.0f, "oncomplete", "OncontentComplete", "oncompletetarget", this.gameObject));

				// A missing ADS_LOCKED key reads as true, so ads show until the flag is saved as
				// false.
				if (PlayerPrefsX.GetBool ("ADS_LOCKED", true)) {
						AdsHandler.Instance.ShowAdmobInterstitial ();
						AdsHandler.Instance.VisibleAdmob ();
				} else {
						AdsHandler.Instance.HideAdmob ();
				}

		}

		void OncontentComplete ()
		{
		}
	
		// Update is called once per frame
		void Update ()
		{

				if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown (KeyCode.Escape)) {
						Destroy (GameObject.Find ("in_game_sound"));
						Application.LoadLevel (1);
				}
		}
}
