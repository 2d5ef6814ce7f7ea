/*
 * Runs one baby-care scene as a chain of drag-and-drop steps. Each frame, Update reads the world
 * positions of the draggable diaper, cream, tissue and puff, and fires a step when one of them
 * lies inside its target rectangle. Each finished step slides the next tool on screen through an
 * iTween completion message (afterdiaper) or a tk2d AnimationCompleted callback, so the steps run
 * in this order: diaper, cream, rash fade, tissue, puff. Fades change by fixed amounts per frame,
 * not per second, so how long they take depends on the frame rate. Finishing the puff enables the
 * forward button, and forward() plays the closing sparkles and slides the frame and buttons in.
 */
using System.Collections;
using UnityEngine;

public class BabyCareScript : MonoBehaviour
{
	/// <summary>
	/// One-shot guards: isnewdaiper, iscream and istissue stop their step from firing again while
	/// the item stays in its zone. rash works the other way: it is the go-ahead that lets Update
	/// fade the rash.
	/// </summary>
	bool isnewdaiper;
	bool iscream;
	bool ispuff;
	bool istissue;
	bool rash;
	/// <summary>
	/// Rash and nose alphas fall from 1 by 0.002 per frame, so a fade takes about 500 frames. The
	/// stars alpha rises from 0 by 0.008 per frame, about 125 frames.
	/// </summary>
	float alpha_rash;
	float alpha_tissue;
	float alpha_stars;
	void Start()
	{
		// A value of 1 plays the boy clip and moves both diapers into the boy's positions. Any
		// other value plays the girl clip and leaves the diapers where the scene placed them.
		if(GameManager.Instance.i_SelectedCharacter == 1)
		{
			// Boy
			GameObject.Find ("char").GetComponent<tk2dSpriteAnimator> ().Play("boy");
			// Assigning a Vector2 to localPosition sets z to 0.
			GameObject.Find ("dirty_diaper").transform.localPosition = new Vector2 (-12.11277f,0.07186347f);
			GameObject.Find ("clean_diaper").transform.localPosition = new Vector2 (-12.09475f,0.09f);
		}
		else
		{
			GameObject.Find ("char").GetComponent<tk2dSpriteAnimator> ().Play("girl");
		}

		// Resetting all flags and alphas makes the scene start at the diaper step, with the rash
		// and nose fully visible and the stars hidden.
		isnewdaiper = false;
		iscream = false;
		ispuff = false;
		rash = false;
		istissue = false;

		alpha_rash = 1.0f;
		alpha_tissue = 1.0f;
		alpha_stars = 0.0f;
		GameObject.Find ("particle_puff").GetComponent<ParticleSystem> ();
		GameObject.Find ("particle_puff").renderer.sortingOrder = 19;

		Utils.ZoomInOutModifier (GameObject.Find("indicator"),0.5f,1.1f,1.1f,1.1f);
		GameObject.Find ("sound_bee").audio.Play();

		// The forward button is stored on GameManager and then hidden. The puff step re-enables it
		// through that same reference.
		GameManager.Instance.forward = GameObject.Find ("forward");
		Utils.ZoomInOutModifier (GameManager.Instance.forward,0.5f,1.1f,1.1f,1.1f);
		GameManager.Instance.forward.SetActive (false);

		// When no value is stored, the default true counts as locked, so the ad alert shows on a
		// first run.
		if(PlayerPrefsX.GetBool("ADS_LOCKED",true))
		{
			AdsHandler.Instance.ShowLeadboltAlert();
		}
	}
	/// <summary>
	/// Each item's zone test is a set of nested ifs on its world position, with inclusive x bounds
	/// and exclusive y bounds. Nothing here orders the steps. The order comes only from where
	/// earlier steps move the next items.
	/// </summary>
	void Update()
	{
		//puff
		if(GameObject.Find("puff").transform.position.x >= -0.54951477)
		if(GameObject.Find("puff").transform.position.x <= 0.45048523)
		if(GameObject.Find("puff").transform.position.y > -1.002419)
		if(GameObject.Find("puff").transform.position.y < 2.997581)
		{
			// The puff test has no one-shot flag, so Play is called on every frame the puff sits
			// in its zone. The stars fade is what ends the step.
			GameObject.Find("particle_puff").GetComponent<ParticleSystem>().Play();

			if(alpha_stars < 1.0f)
			{
				alpha_stars += 0.008f;
				GameObject.Find("stars1").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_stars);
				GameObject.Find("stars2").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_stars);
				GameObject.Find("stars3").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_stars);
				GameObject.Find("stars4").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_stars);
				GameObject.Find("stars5").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_stars);
				// This check sits inside the increment branch, so it runs on the frame alpha
				// reaches 1. After that the outer alpha test fails and it never runs again.
				if(alpha_stars >= 1.0f)
				{
					ispuff= false;
					playSparkles();
					GameObject.Find("puff").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
					Destroy(GameObject.Find("puff").GetComponent<DragSpa>());
					iTween.MoveTo(GameObject.Find("puff"), iTween.Hash("x",-5.667412, "speed",5f));
					GameObject.Find ("laugh").audio.Play();
					GameManager.Instance.forward.SetActive(true);
				}
				
			}
		}

		//tissue
		if(GameObject.Find("tissue").transform.position.x >= -0.28035557)
		if(GameObject.Find("tissue").transform.position.x <= 0.11964443)
		if(GameObject.Find("tissue").transform.position.y > 0.457309)
		if(GameObject.Find("tissue").transform.position.y < 1.657309 && !istissue)
		{
			// The towel sound restarts only when it has stopped, so it keeps going while the
			// tissue stays in the zone.
			if(!GameObject.Find ("sound_towel").audio.isPlaying)
			{
				GameObject.Find ("sound_towel").audio.Play();
			}


			GameObject.Find("indicator").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			if(alpha_tissue > 0.0f)
			{
				// The nose fades only on frames when the tissue is inside the zone. Pulling the
				// tissue out pauses the fade at its current alpha.
				alpha_tissue -= 0.002f;
				GameObject.Find("nose").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_tissue);
				if(alpha_tissue <= 0.0f)
				{
					GameObject.Find ("sound_towel").audio.Stop();
					// Setting istissue closes the tissue zone check. The puff is then slid in as
					// the last tool.
					istissue = true;
					playSparkles();
					GameObject.Find("tissue").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
					Destroy(GameObject.Find("tissue").GetComponent<DragSpa>());
					iTween.MoveTo(GameObject.Find("tissue"), iTween.Hash("x",-5.667412, "speed",5f));
					iTween.MoveTo(GameObject.Find("puff"), iTween.Hash("x",0.01, "speed",5f));
				}
			}
		}

		//rash
		if(rash)
		if(alpha_rash > 0.0f)
		{
			// Runs only after OnAnimationhandanimComplete has set rash. All seven rash sprites
			// share one alpha, so they fade together.
			alpha_rash -= 0.002f;
			GameObject.Find ("rash1").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_rash);
			GameObject.Find ("rash2").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_rash);
			GameObject.Find ("rash3").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_rash);
			GameObject.Find ("rash4").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_rash);
			GameObject.Find ("rash5").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_rash);
			GameObject.Find ("rash6").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_rash);
			GameObject.Find ("rash7").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_rash);
			if(alpha_rash <= 0.0f)
			{
				// Clearing rash stops this block. The tissue slides in next, and the indicator
				// reappears to point at it.
				rash = false;
				playSparkles();
				GameObject.Find("handcare").GetComponent<tk2dSpriteAnimator>().Stop();
				iTween.MoveTo(GameObject.Find("tissue"), iTween.Hash("x",0.06414366, "speed",5f));
				GameObject.Find("indicator").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
				GameObject.Find("handcare").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);

			}
		}

		//cream
		if(GameObject.Find("cream").transform.position.x >= -0.4662331)
		if(GameObject.Find("cream").transform.position.x <= 0.7337669)
		if(GameObject.Find("cream").transform.position.y > -0.9093066)
		if(GameObject.Find("cream").transform.position.y < 0.2906934 && !iscream)
		{
			// iscream is set first so this block runs only once, even though the tween moves the
			// cream away over the following frames.
			iscream = true;
			GameObject.Find("cream").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			Destroy(GameObject.Find("cream").GetComponent<DragSpa>());
			iTween.MoveTo(GameObject.Find("cream"), iTween.Hash("x",-5.667412, "speed",5f));
			GameObject.Find("creamanim").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("creamanim").GetComponent<tk2dSpriteAnimator>().Play(); 
			// Assigning replaces any earlier handler, so only OnAnimationCreamComplete runs when
			// the cream clip ends.
			GameObject.Find("creamanim").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = OnAnimationCreamComplete;
			
			
		}

		//diaper
		if(GameObject.Find("diaper").transform.position.x >= -0.0662331)
		if(GameObject.Find("diaper").transform.position.x <= 0.3337669)
		if(GameObject.Find("diaper").transform.position.y > -0.6093066)
		if(GameObject.Find("diaper").transform.position.y < -0.0093066 && !isnewdaiper)
		{
			isnewdaiper = true;
			GameObject.Find("diaper").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			Destroy(GameObject.Find("diaper").GetComponent<DragSpa>());
			iTween.MoveTo(GameObject.Find("diaper"), iTween.Hash("x",-5.667412, "speed",5f));
			GameObject.Find("clean_diaper").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			// When the dirty diaper has dropped to y -4.83 over one second, iTween sends
			// afterdiaper to this object by name, which continues the chain.
			iTween.MoveTo(GameObject.Find ("dirty_diaper"), iTween.Hash("y",-4.83,"time",1.0f,"onComplete","afterdiaper","onCompleteTarget",gameObject));
		}
	}

	/// <summary>
	/// Ends the bee effect, then slides in the cream and the hand animation object, which opens the
	/// cream step.
	/// </summary>
	void afterdiaper()
	{
		GameObject.Find ("sound_bee").audio.Stop();
		GameObject.Find("bees").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("bees").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		iTween.MoveTo(GameObject.Find ("cream"), iTween.Hash("x",0.3, "speed",5f));
		iTween.MoveTo(GameObject.Find("handanim"), iTween.Hash("x",-0.15, "speed",5f));  
		playSparkles();
	}

	/// <summary>
	/// Reward effect for each finished step: the sparkle sound plus the bath particles, drawn at
	/// sorting order 100 so they render over the scene sprites.
	/// </summary>
	void playSparkles()
	{
		GameObject.Find ("sound_sparkles").audio.Play ();
		GameObject.Find ("particle_bath").GetComponent<ParticleSystem> ();
		GameObject.Find ("particle_bath").renderer.sortingOrder = 100;
		GameObject.Find("particle_bath").GetComponent<ParticleSystem>().Play();
	}

	/// <summary>
	/// Second link of the cream chain: it sends creamanim off screen and starts handanim. When
	/// handanim ends, it calls OnAnimationhandanimComplete.
	/// </summary>
	void OnAnimationCreamComplete(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		GameObject.Find("blot").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find ("creamanim"), iTween.Hash("x",-8.23f,"easeType",iTween.EaseType.spring,"time",0.5f));

		GameObject.Find("handanim").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("blot").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find ("handanim").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = OnAnimationhandanimComplete;

	}

	/// <summary>
	/// Third link: it shows and plays handcare and sets rash, so Update starts fading the rash on
	/// the next frame.
	/// </summary>
	void OnAnimationhandanimComplete(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		GameObject.Find("handcare").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find ("handanim"), iTween.Hash("x",-8.23f,"easeType",iTween.EaseType.spring,"time",0.5f));
		GameObject.Find("handcare").GetComponent<tk2dSpriteAnimator>().Play(); 
		rash = true;
		GameObject.Find ("laugh").audio.Play ();
		GameObject.Find ("handcare").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = OnAnimationhandcareanimComplete;
		
	}

	void OnAnimationhandcareanimComplete(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
	}

	/// <summary>
	/// As a coroutine, this needs StartCoroutine to run. It flashes the white sprite for half a
	/// second with the camera sound, then calls CaptureButtonUp.
	/// </summary>
	IEnumerator White()
	{
		GameObject.Find ("camera").audio.Play ();
		
		GameObject.Find("white").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		yield return new WaitForSeconds(0.5f);
		
		GameObject.Find("white").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		FSCMainScript.Instance.CaptureButtonUp();  
	}
	/// <summary>
	/// iTween calls this by name when the move object finishes its tween in forward(). The
	/// Chartboost ad shows only while ads count as locked.
	/// </summary>
	void OnfinalComplete()
	{
		if(PlayerPrefsX.GetBool("ADS_LOCKED",true))
		{
			AdsController.ShowChartboostManually();
		}


	}

	void OndialogComplete()
	{
		GameManager.Instance.btns.SetActive (true);
	}

	/// <summary>
	/// restore loads scene 5. home and back both load scene 3, each after the click sound.
	/// </summary>
	void restore()
	{
		GameObject.Find ("click").audio.Play ();
		Application.LoadLevel (5);
	}
	void home()
	{
		GameObject.Find ("click").audio.Play ();
		Application.LoadLevel (3);
	}

	/// <summary>
	/// Plays the closing sound and starts the three final particle systems, each drawn at sorting
	/// order 100.
	/// </summary>
	void playfinalSparkles()
	{
		GameObject.Find ("nicejob").audio.Play ();
		GameObject.Find ("final1").GetComponent<ParticleSystem> ();
		GameObject.Find ("final1").renderer.sortingOrder = 100;
		GameObject.Find("final1").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find ("final2").GetComponent<ParticleSystem> ();
		GameObject.Find ("final2").renderer.sortingOrder = 100;
		GameObject.Find("final2").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find ("final3").GetComponent<ParticleSystem> ();
		GameObject.Find ("final3").renderer.sortingOrder = 100;
		GameObject.Find("final3").GetComponent<ParticleSystem>().Play();
	}
	
	/// <summary>
	/// Closing sequence: after the sparkles, the frame slides in along x while the move object
	/// drops to y -8. Its completion calls OnfinalComplete.
	/// </summary>
	void forward()
	{
		playfinalSparkles ();
		GameObject.Find ("click").audio.Play ();
		iTween.MoveTo(GameObject.Find ("frame"), iTween.Hash("x",0.001751333f,"speed",8f,"time",0.5f));
		iTween.MoveTo(GameObject.Find("move"), iTween.Hash("y", -8f, "speed",8f,"time",0.5f,"oncomplete","OnfinalComplete","oncompletetarget",this.transform.gameObject));
		iTween.MoveTo(GameObject.Find("fb_btns"), iTween.Hash("x", -3.42, "speed",5f));
	}
	
	void back()
	{
		GameObject.Find ("click").audio.Play ();
		Application.LoadLevel (3);
	}
}
