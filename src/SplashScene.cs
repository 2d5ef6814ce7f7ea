/*
 * Plays a clock animation in which both needles rotate linearly for 5 seconds. The coroutine waits
 * the same 5 seconds, then stops the clock's audio and loads scene index 1.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using Facebook;

public class SplashScene : MonoBehaviour {

	GameObject stars;
	// Use this for initialization
	IEnumerator Start () {

		iTween.RotateTo(GameObject.Find("min_needle"),iTween.Hash("z",-359,"time",5f,"easeType",iTween.EaseType.linear,"oncomplete","OnComplete1","oncompletetarget",transform.gameObject));
		iTween.RotateTo(GameObject.Find("hour_needle"),iTween.Hash("z",-31.66055,"time",5f,"easeType",iTween.EaseType.linear));
		yield return new WaitForSeconds (5);

		GameObject.Find ("clock").audio.Stop ();
		Application.LoadLevel (1);


	}


	/// <summary>
	/// Named as the oncomplete target of the min_needle tween; it does nothing.
	/// </summary>
	void OnComplete1()
	{
	
	}
}
