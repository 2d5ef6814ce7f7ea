/*
 * Runs a staged baby-bath mini-game by polling object positions every frame in Update and fading
 * sprite alphas by 0.008 per frame, so each fade's length depends on frame rate. The stages are:
 * soap over the body turns dirt into bubbles, shower() rinses them, the shampoo bottle drips to
 * fill "blue", the sponge moves that onto the head, shower() rinses again, and the towel dries
 * four water patches. The boolean fields carry progress between stages: issoap and isshampoo
 * choose which rinse shower() starts, the tap_for flags and isblue enable the fades in Update, and
 * towel1 to towel4 record dried patches. iTween calls the callbacks delay, OnshampooComplete and
 * OnfinalComplete by name on this object.
 */
using UnityEngine;
using System.Collections;

/** Main Script for the BabyBath scene
 */
public class BabybathrScript : MonoBehaviour {
	
	/// <summary>
	/// Opacity of dirt1 to dirt4; starts at 1 and falls only while the soap is over the body.
	/// </summary>
	private float alpha_dirt;
	/// <summary>
	/// Opacity of water1 to water4; rises only during the shampoo rinse.
	/// </summary>
	private float alpha_water;
	/// <summary>
	/// Opacity of bubble_body; rises as dirt falls, then falls during the soap rinse.
	/// </summary>
	private float alpha_soap;
	/// <summary>
	/// Opacity of the "blue" sprite; rises while the shampoo drips and falls while sponging.
	/// </summary>
	private float alpha_blue;
	/// <summary>
	/// Opacity of shampoo_head; rises while sponging and falls during the shampoo rinse.
	/// </summary>
	private float alpha_shampoo;
	
	/// <summary>
	/// Set when soaping ends. It stops further soaping, lets shower() start the first rinse, and is
	/// cleared when that rinse ends.
	/// </summary>
	private bool issoap;
	/// <summary>
	/// Set when sponging ends. It stops further sponging, lets shower() start the second rinse, and
	/// is cleared when that rinse ends.
	/// </summary>
	private bool isshampoo;
	/// <summary>
	/// Set by OnshampooComplete so that Update fills "blue"; cleared once it reaches 1.
	/// </summary>
	private bool isblue;
	
	/// <summary>
	/// Set by shower() so that Update fades the bubbles away.
	/// </summary>
	private bool tap_for_soap;
	/// <summary>
	/// Set by shower() so that Update swaps shampoo for water patches.
	/// </summary>
	private bool tap_for_shower;
	
	private bool towel;
	
	/// <summary>
	/// Each is set once, when the towel first enters its patch; alltowelDone needs all four.
	/// </summary>
	private bool towel1;
	private bool towel2;
	private bool towel3;
	private bool towel4;
	
    //Initialization
    void Start () {
			
		// Choose face if character choice is girl 
		if( GameManager.Instance.i_SelectedCharacter == 2 )
		{
			// Character 2 gets a different head sprite, looked up by name in the head sprite's own
			// collection.
			GameObject.Find( "char_head" ).GetComponent< tk2dSprite >().SetSprite( GameObject.Find( "char_head" ).GetComponent< tk2dSprite >().Collection.GetSpriteIdByName( "girl_head_03" ) );
		}
			
		//setup colors alpha
		alpha_water = 0.0f;
		// Dirt starts fully visible; every other layer starts hidden.
		alpha_dirt = 1.0f;
		alpha_soap = 0.0f;
		alpha_blue = 0.0f;
		alpha_shampoo = 0.0f;		
		
		//setup bool
		issoap = false;
		isshampoo = false;
		isblue = false;
		
		tap_for_soap = false;
		tap_for_shower = false;
		
		//setup bubbles particles
		GameObject.Find("water").GetComponent<ParticleSystem>();
		// Water particles draw at order 100, above the bubbles at order 6.
		GameObject.Find("water").renderer.sortingOrder = 100;	
		GameObject.Find("bubbles").GetComponent<ParticleSystem>();
		GameObject.Find("bubbles").renderer.sortingOrder = 6;		
		
		Utils.ZoomInOutModifier( GameObject.Find("tap"), 0.5f, 1.1f,1.1f,1.1f);
		
		// The button is found and stored before it is hidden, because GameObject.Find does not
		// return inactive objects; alltowelDone shows it again through this reference.
		GameManager.Instance.forward = GameObject.Find("forward");  
		Utils.ZoomInOutModifier( GameManager.Instance.forward, 0.5f, 1.1f,1.1f,1.1f);  
		GameManager.Instance.forward.SetActive(false);
			
		// GetBool defaults to true, so the alert shows when the key was never saved.
		if (PlayerPrefsX.GetBool("ADS_LOCKED", true))
		{
			AdsHandler.Instance.ShowLeadboltAlert();
		}
	}
	
	/// <summary>
	/// Every block tests the current position of a dragged object against a fixed rectangle; the
	/// first towel patch, for example, needs x in [-0.985, -0.585] and y in (0.434, 1.034).
	/// </summary>
	void Update () {
		
			//towel animation
			if(GameObject.Find("towel").transform.position.x >= -0.9852816f)
				if(GameObject.Find("towel").transform.position.x <= -0.5852816f)
					if(GameObject.Find("towel").transform.position.y > 0.4342544f)
						if(GameObject.Find("towel").transform.position.y < 1.0342544f && !towel1)
						{
							// The sound plays and the water patch shrinks to zero over one second;
							// iTween then calls delay() here. Setting towel1 afterwards keeps this
							// from firing again on later frames.
							GameObject.Find("sound_towel").audio.Play();
							//play animation
							iTween.ScaleTo(GameObject.Find("water1"),iTween.Hash("x",0,"y",0,"time",1.0f,"easeType",iTween.EaseType.easeInBack,"onComplete","delay","onCompleteTarget",gameObject));	
							towel1 = true;
						}
			
			if(GameObject.Find("towel").transform.position.x >= -1.278047f)
				if(GameObject.Find("towel").transform.position.x <= -0.878047f)
					if(GameObject.Find("towel").transform.position.y > -1.927382f)
						if(GameObject.Find("towel").transform.position.y < -1.327382f && !towel2)
						{
							//play animation
							GameObject.Find("sound_towel").audio.Play();
							// Second patch: x in [-1.278, -0.878], y in (-1.927, -1.327).
							iTween.ScaleTo(GameObject.Find("water2"),iTween.Hash("x",0,"y",0,"time",1.0f,"easeType",iTween.EaseType.easeInBack,"onComplete","delay","onCompleteTarget",gameObject));	
							towel2 = true;
						}	
			
			if(GameObject.Find("towel").transform.position.x >= -0.8486582f)
				if(GameObject.Find("towel").transform.position.x <= -0.4486582f)
					if(GameObject.Find("towel").transform.position.y > -1.0686051f)
						if(GameObject.Find("towel").transform.position.y < -0.4686051f && !towel3)
						{
							//play animation	
							GameObject.Find("sound_towel").audio.Play();
							// Third patch: x in [-0.849, -0.449], y in (-1.069, -0.469).
							iTween.ScaleTo(GameObject.Find("water3"),iTween.Hash("x",0,"y",0,"time",1.0f,"easeType",iTween.EaseType.easeInBack,"onComplete","delay","onCompleteTarget",gameObject));	
							towel3 = true;
						}	
			
			if(GameObject.Find("towel").transform.position.x >= 0.3028836f)
				if(GameObject.Find("towel").transform.position.x <= 0.7028836f)
					if(GameObject.Find("towel").transform.position.y > -1.810276f)
						if(GameObject.Find("towel").transform.position.y < -1.210276f && !towel4)
						{
							//play animation
							GameObject.Find("sound_towel").audio.Play();
							// Fourth patch: x in [0.303, 0.703], y in (-1.810, -1.210).
							iTween.ScaleTo(GameObject.Find("water4"),iTween.Hash("x",0,"y",0,"time",1.0f,"easeType",iTween.EaseType.easeInBack,"onComplete","delay","onCompleteTarget",gameObject));	
							towel4 = true;
						}	
		
			//shampoo alpha animation
			if(tap_for_shower)
				if(alpha_shampoo >= 0.0f) 
				{
					// Shampoo and water move by the same step in opposite directions. Starting
					// from shampoo near 1 and water at 0, it takes about 126 frames for shampoo to
					// drop below 0, by which point water is slightly above 1.
					alpha_shampoo -= 0.008f;
					alpha_water += 0.008f;
					GameObject.Find("water1").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_water);
					GameObject.Find("water2").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_water);
					GameObject.Find("water3").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_water);
					GameObject.Find("water4").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_water);
					GameObject.Find("shampoo_head").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_shampoo);
					// Finishing uses a strict test, unlike the soap rinse. It opens the eyes,
					// removes the head wobble's iTween that shower() started, stops sound and
					// water, and clears both flags so this block stops. It then slides "bathing"
					// out and the towel in.
					if( alpha_shampoo < 0.0f)
					{			
						//play animation
						GameObject.Find ("char_eyes").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("char_eyes").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("girleye_open_03"));
						
						Destroy(GameObject.Find ("char_head").GetComponent<iTween>());
						
						GameObject.Find("sound_shower").audio.Stop();
						
						playSparkles();
						isshampoo = false;
						tap_for_shower = false;
						GameObject.Find("water").GetComponent<ParticleSystem>().Stop();
						iTween.MoveTo(GameObject.Find("bathing"),iTween.Hash("x",-4.84,"time",4f));
						iTween.MoveTo(GameObject.Find("towel"),iTween.Hash("x",0.04256903,"time",5f));
					}
				}
			
			//sponge animation
			if(GameObject.Find("sponge").transform.position.x >= -0.3375124f)
				if(GameObject.Find("sponge").transform.position.x <= 0.4624876f)
					if(GameObject.Find("sponge").transform.position.y > 1.341356f)	
						if(GameObject.Find("sponge").transform.position.y < 1.941356f && !isshampoo)
						{
							//play animation
							GameObject.Find ("char_eyes").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("char_eyes").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("girleye_closed_03"));
							// The sound is started only when it is not already playing, so the
							// per-frame call does not restart it.
							if( !GameObject.Find("sound_towel").audio.isPlaying ) GameObject.Find("sound_towel").audio.Play();
							
							// Blue falls as shampoo rises. If blue had reached about 1, it is back
							// near 0 when shampoo reaches 1, roughly 125 frames later.
							if(alpha_shampoo < 1.0f)
							{
								alpha_blue -= 0.008f;     
								alpha_shampoo += 0.008f;
							
								GameObject.Find("blue").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_blue);
								GameObject.Find("shampoo_head").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_shampoo);
					
								// Completion shows the tap at full alpha, which shower() hides
								// again. It sets isshampoo for the second rinse, removes DragSpa
								// so the sponge can no longer be dragged, and sends the sponge off
								// to x -5.67.
								if( alpha_shampoo >= 1.0f)
								{
									//play animation	
									GameObject.Find ("char_eyes").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("char_eyes").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("girleye_open_03"));
									GameObject.Find("sound_towel").audio.Stop();
									
									playSparkles();
									GameObject.Find("tap").transform.GetComponent<tk2dSprite>().color = new UnityEngine.Color(1,1,1,1);
									isshampoo = true;
									Destroy( GameObject.Find("sponge").GetComponent<DragSpa>() );
									iTween.MoveTo(GameObject.Find("sponge"),iTween.Hash("x",-5.667412,"speed",5));
								}
							}
						}
		
			//shampoo drop animation
			if(isblue)
				if(alpha_blue < 1.0f)
				{
					// This only runs after the bottle has tipped in OnshampooComplete; from 0, it
					// takes about 125 frames to reach 1.
					alpha_blue += 0.008f;
								
					GameObject.Find("blue").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_blue);
								
					if( alpha_blue >= 1.0f)
					{
						// Once full, the drip stops, the bottle leaves and the sponge moves in to
						// x 0.10.
						GameObject.Find("drop").audio.Stop();
						isblue = false;
						GameObject.Find("water_drop").GetComponent<ParticleSystem>().Stop();
						
						iTween.MoveTo(GameObject.Find("shampoo"),iTween.Hash("x",-5.667412,"time",1.0f));
						iTween.MoveTo(GameObject.Find("sponge"), iTween.Hash("x", 0.1027508,"time",1.0f));
					}
				}
			
			//soap alpha animation
			if( tap_for_soap )
				if(alpha_soap >= 0.0f) 
				{
					// Bubbles left at about 1 by soaping fade out in about 125 frames.
					alpha_soap -= 0.008f;
				
					GameObject.Find("bubble_body").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_soap);
					// Completion mirrors the shampoo rinse. It also brings the bottle in and only
					// now makes it tappable.
					if( alpha_soap <= 0.0f )
					{
						//play animation
						GameObject.Find ("char_eyes").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("char_eyes").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("girleye_open_03"));
						Destroy(GameObject.Find ("char_head").GetComponent<iTween>());
						
						GameObject.Find("sound_shower").audio.Stop();
						
						playSparkles();
						issoap = false;
						tap_for_soap = false;
						GameObject.Find("water").GetComponent<ParticleSystem>().Stop();
						iTween.MoveTo(GameObject.Find("shampoo"), iTween.Hash("x",-0.1440859,"time",1f));
						// The button is added first, then given the tk2dCamera camera,
						// FinalSceneObject as its target and "shampoo" as its messageNameTU.
						GameObject.Find("shampoo").AddComponent< tk2dButton >();
						GameObject.Find("shampoo").GetComponent< tk2dButton >().viewCamera = ( GameObject.Find("tk2dCamera") as GameObject ).camera;
						GameObject.Find("shampoo").GetComponent<tk2dButton>().targetObject = GameObject.Find ("FinalSceneObject");
						GameObject.Find("shampoo").GetComponent<tk2dButton>().messageNameTU = "shampoo";
					}
				}		
			
			//soap animation
			if(GameObject.Find("soap").transform.position.x >= -0.536754f)
				if(GameObject.Find("soap").transform.position.x <= 0.263246f)
					if(GameObject.Find("soap").transform.position.y > -1.8513362f)
						if(GameObject.Find("soap").transform.position.y < 2.1486638f && !issoap)
						{
							//play animation	
							GameObject.Find ("char_eyes").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("char_eyes").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("girleye_closed_03"));
							// Played only if not already playing, so holding the soap here does
							// not restart the sound every frame.
							if( !GameObject.Find("sound_soap").audio.isPlaying ) GameObject.Find("sound_soap").audio.Play();
							if(alpha_dirt >= 0.0f) 
							{
								// Dirt fades as bubbles appear; starting from 1 and 0, it takes
								// about 125 frames for dirt to reach 0.
								alpha_dirt -= 0.008f;     
								alpha_soap += 0.008f;
							
								GameObject.Find("dirt1").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_dirt);
								GameObject.Find("dirt2").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_dirt);
								GameObject.Find("dirt3").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_dirt);
								GameObject.Find("dirt4").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_dirt);
								GameObject.Find("bubble_body").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_soap);
					
								// Completion opens the eyes and shows the tap as the next cue. It
								// sets issoap so shower() can rinse, removes DragSpa and sends the
								// soap off to x -5.67.
								if( alpha_dirt <= 0.0f)
								{
									//play animation
									GameObject.Find ("char_eyes").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("char_eyes").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("girleye_open_03"));
									GameObject.Find("tap").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
									GameObject.Find("sound_soap").audio.Stop();
									
									playSparkles();						
									issoap = true;
									Destroy(GameObject.Find("soap").GetComponent<DragSpa>());
									iTween.MoveTo(GameObject.Find("soap"),iTween.Hash("x",-5.667412,"speed",5));
									GameObject.Find("ohoh").audio.Play();
								}
							} 
						}
		
	}
	
	//shower function
	private void shower()
	{
		// Only the branch whose flag is set does anything; with neither flag set the call has no
		// effect.
		if(issoap)
		{
			//play animation
			iTween.RotateFrom(GameObject.Find("char_head"),iTween.Hash("z",-9.76355,"time",0.8f,"loopType",iTween.LoopType.pingPong));
			GameObject.Find ("char_eyes").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("char_eyes").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("girleye_closed_03"));
			
			// The tap is hidden while water runs; Update shows it again when the next scrub
			// finishes.
			GameObject.Find("tap").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			GameObject.Find("sound_shower").audio.Play();
			
			GameObject.Find("water").GetComponent<ParticleSystem>().Play();
			tap_for_soap = true;
		}
		
		
		// Same start as the soap rinse, but it sets tap_for_shower, so Update fades shampoo into
		// water patches instead.
		if(isshampoo)
		{
			//play animation	
			iTween.RotateFrom(GameObject.Find("char_head"),iTween.Hash("z",-9.76355,"time",0.8f,"loopType",iTween.LoopType.pingPong));
			GameObject.Find ("char_eyes").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("char_eyes").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("girleye_closed_03"));
			
			GameObject.Find("tap").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			GameObject.Find("sound_shower").audio.Play();
			
			GameObject.Find("water").GetComponent<ParticleSystem>().Play();
			tap_for_shower = true;
		}
		
	}
	
	//shampoo move onto tap
	private void shampoo()
	{
		// The button and collider are removed first, so the bottle cannot be tapped again while it
		// moves.
		Destroy( GameObject.Find("shampoo").GetComponent<tk2dButton>() );
		Destroy( GameObject.Find("shampoo").GetComponent<BoxCollider>() );
		//play animation
		iTween.MoveTo(GameObject.Find("shampoo"), iTween.Hash("x",-0.7647465,"y",2.47,"time",1f,"oncomplete","OnshampooComplete","oncompletetarget",transform.gameObject));
	}
	
	//completion animation for shampoo
	void OnshampooComplete () {
		GameObject.Find("drop").audio.Play();
		// The bottle tilts -92.54 degrees on z, and the drip particles are raised to order 100.
		GameObject.Find("shampoo").transform.Rotate( new Vector3(0, 0, -92.54f) );
		
		//play animation
		GameObject.Find("water_drop").renderer.sortingOrder = 100;			
		GameObject.Find("water_drop").GetComponent<ParticleSystem>().Play();
		// This starts the blue fill in Update.
		isblue = true;
	}
	
	//delay
	void delay() 
	{
		// The callback for each patch shrink, so the full check runs after each of the four; only
		// the last one can pass.
		alltowelDone();
	}
	
	//towel completion functions
	void alltowelDone()
	{
		// The drag script is removed and the towel is hidden and dropped to y -8. All four stars
		// play, and the forward button saved in Start reappears.
		if(towel1 && towel2 && towel3 && towel4)
		{
			//play animation
			Destroy(GameObject.Find("towel").GetComponent<DragSpa>());
			GameObject.Find("towel").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			iTween.MoveTo(GameObject.Find("towel"), iTween.Hash("y",-8.0f,"easeType",iTween.EaseType.easeOutBounce,"time", 1.0f));
			GameObject.Find("stars1").GetComponent<tk2dSpriteAnimator>().Play();
			GameObject.Find("stars2").GetComponent<tk2dSpriteAnimator>().Play();
			GameObject.Find("stars3").GetComponent<tk2dSpriteAnimator>().Play();
			GameObject.Find("stars4").GetComponent<tk2dSpriteAnimator>().Play();
			GameObject.Find("laugh").audio.Play();
			GameManager.Instance.forward.SetActive(true);
		}
	}
	
	//playing sparkles
	private void playSparkles()
	{
		//play animation
		GameObject.Find("sound_sparkles").audio.Play();
		GameObject.Find("particle_bath").GetComponent<ParticleSystem>();			
		// The bath particles are drawn at order 100 so they appear above the sprites.
		GameObject.Find("particle_bath").renderer.sortingOrder = 100;
		GameObject.Find("particle_bath").GetComponent<ParticleSystem>().Play();
	}
	
	//taking photo
	IEnumerator White () {
		
		//play animation
		GameObject.Find("camera").audio.Play();
		// The white sprite flashes at full alpha for 0.5 seconds and is hidden again before
		// CaptureButtonUp is called.
		GameObject.Find("white").transform.GetComponent<tk2dSprite>().color  = new Color(1,1,1,1);
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("white").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		
		FSCMainScript.Instance.CaptureButtonUp();
	}
	
	//calling finalcomplete function
	void OnfinalComplete () {
		// Runs when "move" finishes dropping in forward(); as in Start, the ads key defaults to
		// true.
		if (PlayerPrefsX.GetBool("ADS_LOCKED", true))
		{
			AdsController.ShowChartboostManually();
		}
	}
	
	//calling dialogComplete function
	void OndialogComplete () {
		GameManager.Instance.btns.SetActive(true);
	}
	
	//restore
	private void restore()
	{
		GameObject.Find("click").audio.Play();
		// restore loads scene index 4, while home and back load index 3.
		Application.LoadLevel(4);
	}
									
	//go home
	private void home()
	{
		GameObject.Find("click").audio.Play();
		Application.LoadLevel(3);
	}
		
	//final game stars
	private void playfinalSparkles()
	{
		// The three final emitters are each drawn at order 100 before playing.
		GameObject.Find("nicejob").audio.Play();
		GameObject.Find("final1").GetComponent<ParticleSystem>();			
		GameObject.Find("final1").renderer.sortingOrder = 100;
		GameObject.Find("final1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("final2").GetComponent<ParticleSystem>();			
		GameObject.Find("final2").renderer.sortingOrder = 100;
		GameObject.Find("final2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("final3").GetComponent<ParticleSystem>();			
		GameObject.Find("final3").renderer.sortingOrder = 100;
		GameObject.Find("final3").GetComponent<ParticleSystem>().Play();
	}
	
	//final game
	private void forward()
	{
		playfinalSparkles();
		
		GameObject.Find("click").audio.Play();
		
		// frame slides to x about 0 and move drops to y -8, which triggers OnfinalComplete;
		// fb_btns slides to x -3.42.
		iTween.MoveTo(GameObject.Find("frame"), iTween.Hash("x",0.001751333f,"speed",8.0f,"time",0.5f));
		iTween.MoveTo(GameObject.Find("move"), iTween.Hash("y",-8.0f,"speed",8.0f,"time",0.5f,"oncomplete","OnfinalComplete","oncompletetarget",transform.gameObject));
		iTween.MoveTo(GameObject.Find("fb_btns"), iTween.Hash("x",-3.42, "speed", 5.0f));
	}
	
	//back
	private void back()
	{
		GameObject.Find("click").audio.Play();
		// Loads the same scene index as home().
		Application.LoadLevel(3);
	}
}
