/*
 * Runs the activity-choice screen. Start records scene number 3 in GameManager and shows or hides
 * the lock sprites for mom dress-up and baby care from their saved flags. Each activity coroutine
 * stores its level key in GameManager.i_SelectedLevel, plays a sparkle sound and particle burst,
 * waits three seconds and loads that activity's level: bath 4, care 5, baby dress-up 6, mom
 * dress-up 7. The two lockable activities load level 8 at once while their flag is set. Banner ads
 * are hidden on the way out.
 */
using UnityEngine;
using System.Collections;

public class Screenselect : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		GameManager.Instance.i_SceneNo = 3;

		// GetBool defaults to true, so before any flag is saved as false both activities count as
		// locked and their lock sprites get alpha 1. Alpha 0 leaves the sprite in place but
		// invisible.
		if (PlayerPrefsX.GetBool ("MOMDRESSUP_LOCKED", true)) { 
			GameObject.Find("lock_momdressup").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		} else {
			GameObject.Find("lock_momdressup").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		}
		
		if (PlayerPrefsX.GetBool ("BABYCARE_LOCKED", true)) {
			GameObject.Find("lock_babycare").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		} else {
			GameObject.Find("lock_babycare").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		}
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	IEnumerator baby_bath()
	{
		GameManager.Instance.i_SelectedLevel = "bath";
		GameObject.Find("sound_sparkles").audio.Play();
		GameObject.Find("particle_bath").GetComponent<ParticleSystem>();
		
		var particle = GameObject.Find("particle_bath");
		
		// Sort order 100 draws the burst above the menu's lower-ordered sprites.
		particle.renderer.sortingOrder = 100;
		particle.GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(3);	
		AdsHandler.Instance.HideAdmob ();
		Application.LoadLevel (4);
	}
	
	IEnumerator baby_care()
	{
		AdsHandler.Instance.HideAdmob ();
		// The ad is hidden before the lock check, so both the locked jump to level 8 and the
		// normal path leave it hidden.
		if (PlayerPrefsX.GetBool ("BABYCARE_LOCKED", true)) {
			Application.LoadLevel (8);
		} else {
			
			GameManager.Instance.i_SelectedLevel = "care";
			
			GameObject.Find ("sound_sparkles").audio.Play ();
			GameObject.Find ("particle_care").GetComponent<ParticleSystem> ();
			
			var particle = GameObject.Find ("particle_care");
			
			particle.renderer.sortingOrder = 100;
			particle.GetComponent<ParticleSystem> ().Play ();
			
			yield return new WaitForSeconds (3);	
			
			Application.LoadLevel (5);
		}
		
		
	}
	
	IEnumerator baby_dressup()
	{
		GameManager.Instance.i_SelectedLevel = "baby_dressup";
		GameObject.Find("sound_sparkles").audio.Play();
		GameObject.Find("particle_dressup").GetComponent<ParticleSystem>();
		
		var particle = GameObject.Find("particle_dressup");
		
		particle.renderer.sortingOrder = 100;
		particle.GetComponent<ParticleSystem>().Play();
		
		yield return new WaitForSeconds(3);	
		Application.LoadLevel (6);
		AdsHandler.Instance.HideAdmob ();
	}
	
	IEnumerator mom_dressup()
	{
		// When locked, level 8 loads at once with no sparkle or wait. When unlocked, the
		// three-second wait lets the burst show before level 7 loads.
		if (PlayerPrefsX.GetBool ("MOMDRESSUP_LOCKED", true)) {
			Application.LoadLevel (8);
		} else {
			
			GameManager.Instance.i_SelectedLevel = "mom_dressup";
			GameObject.Find ("sound_sparkles").audio.Play ();
			GameObject.Find ("particle_momdressup").GetComponent<ParticleSystem> ();
			
			var particle = GameObject.Find ("particle_momdressup");
			
			particle.renderer.sortingOrder = 100;
			particle.GetComponent<ParticleSystem> ().Play ();
			
			yield return new WaitForSeconds (3);	
			
			Application.LoadLevel (7);
		}
		AdsHandler.Instance.HideAdmob ();
	}
	
	
	void back()
	{
		GameObject.Find ("BtnPress").audio.Play ();
		Application.LoadLevel (2);
	}
	
	private void playfinalSparkles(){
		
		GameObject.Find("sound_sparkles").audio.Play();
		GameObject.Find("sp1").GetComponent<ParticleSystem>();
		
		var particle = GameObject.Find("sp1");
		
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
