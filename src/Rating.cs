/*
 * Drives the dialog found by the name RatingDialog. The feedback and rate buttons each set
 * GameManager.onceLaterPressed, slide the dialog to x = -6 over half a second, then open a mail
 * draft or the store page. destroyDialog sets the same flag and removes the dialog.
 */
using UnityEngine;
using System;

public class Rating : MonoBehaviour {
	GameObject rateUsDialog;
	// Use this for initialization
	void Start () {
	
		rateUsDialog = GameObject.Find("RatingDialog");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SendEmail() {
		GameManager.Instance.onceLaterPressed = true;
 		iTween.MoveTo(rateUsDialog,  
			       iTween.Hash("position",  
			                   new Vector3(-6, rateUsDialog.transform.position.y, 0), 
			                   "easeType", iTween.EaseType.linear, 
			                   "time", .5f,
			                   "oncompletetarget", this.gameObject
			                  ));

		string email = "feedback@belderen.com";
		string subject = MyEscapeURL("Feeback");
		string body = MyEscapeURL("");
		Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
	}
 
	string MyEscapeURL (string url)
	{
		// EscapeURL turns spaces into '+', which mailto links show as a literal plus, so they
		// become %20: "a b" gives "a+b" and then "a%20b".
		return WWW.EscapeURL(url).Replace("+","%20");
	}
	public void rateUs(){
		GameManager.Instance.onceLaterPressed = true;
 		iTween.MoveTo(rateUsDialog,  
			       iTween.Hash("position",  
			                   new Vector3(-6, rateUsDialog.transform.position.y, 0), 
			                   "easeType", iTween.EaseType.linear, 
			                   "time", .5f,
			                   "oncompletetarget", this.gameObject
			                  ));
		// The time is stored as text in the current culture's date format, so reading it back
		// needs a matching parse.
		PlayerPrefs.SetString("RatingDate", DateTime.Now.ToString());
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.zalvozo.newborn.baby.roommaker");
	}

	public void destroyDialog()
	{
		GameManager.Instance.onceLaterPressed = true;
   		Destroy (GameObject.Find ("RatingDialog"));
	}
}
