/*
 * Runs the character-choice screen. Start records scene number 1 in the shared GameManager. Each
 * character coroutine stores its choice there, plays that character's clip and three sparkle
 * bursts, waits three seconds, hides the banner ad and loads level 3. The Android back key and
 * back() both destroy the in-game music object and return to level 1.
 */
using System.Collections;
using UnityEngine;

public class CharacterSelectScript : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		GameManager.Instance.i_SceneNo = 1;

	}

	// Update is called once per frame
	void Update ()
	{

				if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown (KeyCode.Escape)) {
						Destroy (GameObject.Find ("in_game_sound"));
						GameObject.Find ("BtnPress").audio.Play ();
						Application.LoadLevel (1);
				}
				
	}

	IEnumerator char1()
	{
		GameObject.Find ("ch1").audio.Play ();
		GameManager.Instance.i_SelectedCharacter = 1;
		playfinalSparkles ();
		// The three-second wait lets the voice clip and sparkles play out before the level change
		// ends them.
		yield return new WaitForSeconds (3);	
		AdsHandler.Instance.HideAdmob ();
		Application.LoadLevel (3);
	}
	IEnumerator char2()
	{
		GameObject.Find ("ch2").audio.Play ();
		GameManager.Instance.i_SelectedCharacter = 2;
		playfinalSparkles ();
		yield return new WaitForSeconds (3);	
		AdsHandler.Instance.HideAdmob ();	
		Application.LoadLevel (3);
	}
	
	
	void back()
	{
		GameObject.Find ("BtnPress").audio.Play ();
		Destroy (GameObject.Find ("in_game_sound"));
		Application.LoadLevel (1);
	}

	private void playfinalSparkles(){
		
		GameObject.Find("sound_sparkles").audio.Play();
		GameObject.Find("sp1").GetComponent<ParticleSystem>();
		
		var particle = GameObject.Find("sp1");
		
		// Sort order 100 draws each sparkle above sprites with a lower order, so the menu art does
		// not cover it.
		particle.renderer.sortingOrder = 100;
		particle.GetComponent<ParticleSystem>().Play();
		
		
		GameObject.Find("sp2").GetComponent<ParticleSystem>();
		
		
		var particle1 = GameObject.Find("sp2");
		
		particle1.renderer.sortingOrder = 100;
		particle1.GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("sp3").GetComponent<ParticleSystem>();
		
		
		var particle2 = GameObject.Find("sp3");
		
		particle2.renderer.sortingOrder = 100;
		particle2.GetComponent<ParticleSystem>().Play();
		
	}
}
