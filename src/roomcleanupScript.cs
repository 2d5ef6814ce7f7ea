/*
 * Runs a four-stage room-cleaning scene, checking each frame where the draggable tools and items
 * are and fading away the mess under them. First, fifteen objects named bin1 to bin15 are dropped
 * into a small target box, where they are parented to the dustbin, shrunk away and counted down.
 * When all fifteen are in, the broom slides on screen to fade two dirt patches; that brings in the
 * mop for two mop patches, which in turn brings in the duster for six wall patches. The stages are
 * chained only through the completion blocks in Update, which move tools on and off screen. The
 * per-region checks never test the stage flags. Start must run first, because it resets the flags
 * and counters and stores the forward button before hiding it.
 */
using UnityEngine;

public class roomcleanupScript : MonoBehaviour {


	/// <summary>
	/// One flag per bin item, set the first time that item lands in the drop box. It keeps the item
	/// from being counted or animated again on later frames.
	/// </summary>
	private bool isbin1;
	private bool isbin2;
	private bool isbin3;
	private bool isbin4;
	private bool isbin5;
	private bool isbin6;
	private bool isbin7;
	private bool isbin8;
	private bool isbin9;
	private bool isbin10;
	private bool isbin11;
	private bool isbin12;
	private bool isbin13;
	private bool isbin14;
	private bool isbin15;
	/// <summary>
	/// Set once all fifteen item flags are true, so the bin-completion block runs only once.
	/// </summary>
	private bool isallbin;
	
	
	/// <summary>
	/// Guards the mop-completion block so it runs once. Start does not assign it, so it relies on
	/// the field default of false.
	/// </summary>
	private bool isallmop;
	
	/// <summary>
	/// Guards the duster-completion block, which ends the level. Like isallmop, it is left at its
	/// default of false rather than set in Start.
	/// </summary>
	private bool isallduster;
	
	
	/// <summary>
	/// Guards the broom-completion block so the broom and mop moves are only started once.
	/// </summary>
	private bool isalldirt;
	
	/// <summary>
	/// The number of bin items still to drop, shown in the things_bin text mesh. Start sets it to
	/// 15, matching bin1 to bin15, and each first drop takes one off. After three drops the text
	/// reads 12.
	/// </summary>
	private int things_bin;
	
	
	/// <summary>
	/// Set when the matching dirt sprite has faded to alpha 0 or below under the broom.
	/// </summary>
	private bool dirt1;
	private bool dirt2;
	
	/// <summary>
	/// Set when the matching mop sprite has fully faded under the mop.
	/// </summary>
	private bool mop1;
	private bool mop2;
	
	
	/// <summary>
	/// Set when the matching wall sprite has fully faded under the duster. All six are needed to
	/// finish the level.
	/// </summary>
	private bool wall1;
	private bool wall2;
	private bool wall3;
	private bool wall4;
	private bool wall5;
	private bool wall6;



	
	/// <summary>
	/// Current alpha of each mess sprite. Each starts at 1 and drops by 0.008 on every frame the
	/// tool sits over that patch, so a patch clears after about 125 such frames. The time in
	/// seconds depends on the frame rate.
	/// </summary>
	private float alpha_dirt1;
	private float alpha_dirt2;
	
	private float alpha_mop1;
	private float alpha_mop2;
	
	
	private float alpha_wall1;
	private float alpha_wall2;
	private float alpha_wall3;
	private float alpha_wall4;
	private float alpha_wall5;
	private float alpha_wall6;
	
	
	
	/// <summary>
	/// Resets every progress flag, counter and alpha so the scene starts fully dirty. It also
	/// starts the pulsing hints, captures the forward button, and may show an interstitial ad.
	/// </summary>
	void Start () {
		
		
		
		
		
		wall1=false;
		wall2=false;
		wall3=false;
		wall4=false;
		wall5=false;
		wall6=false;
		
		mop1=false;
		mop2=false;
		dirt1=false;
		dirt2=false;
		isbin1=false;
		isbin2=false;
		isbin3=false;
		isbin4=false;
		isbin5=false;
		isbin6=false;
		isbin7=false;
		isbin8=false;
		isbin9=false;
		isbin10=false;
		isbin11=false;
		isbin12=false;
		isbin13=false;
		isbin14=false;
		isbin15=false;
		isallbin=false;
		
		isalldirt=false;
		
		// Must equal the number of bin items, since the on-screen count is only decremented from
		// here.
		things_bin=15;

		alpha_dirt1=1.0f;
		alpha_dirt2=1.0f;
		
		alpha_mop1=1.0f;
		alpha_mop2=1.0f;
		
		
		alpha_wall1=1.0f;
		alpha_wall2=1.0f;
		alpha_wall3=1.0f;
		alpha_wall4=1.0f;
		alpha_wall5=1.0f;
		alpha_wall6=1.0f;
		


		// Starts the repeating zoom effect on each hint sprite and on the forward button. Later
		// code makes the hints visible or hidden by setting their alpha, not by stopping this
		// effect.
		Utils.ZoomInOutModifier (GameObject.Find ("indicator_bin2"), 0.7f,1.1f,1.1f,1.1f);
		Utils.ZoomInOutModifier (GameObject.Find ("indicator_bin"), 0.7f,1.1f,1.1f,1.1f);
		Utils.ZoomInOutModifier (GameObject.Find ("indicator_broom"), 0.7f,1.1f,1.1f,1.1f);
		Utils.ZoomInOutModifier (GameObject.Find ("indicator_mop"), 0.7f,1.1f,1.1f,1.1f);
		Utils.ZoomInOutModifier (GameObject.Find ("indicator_duster"), 0.7f,1.1f,1.1f,1.1f);
		Utils.ZoomInOutModifier (GameObject.Find ("forward"), 0.7f,1.1f,1.1f,1.1f);
		
		// The reference is stored before the object is deactivated because GameObject.Find only
		// returns active objects. The completion block in Update relies on this stored reference
		// to show the button again.
		GameManager.Instance.forward  = GameObject.Find ("forward");
		GameManager.Instance.forward.SetActive (false);
		
		
		// The stored key defaults to true when absent, so the ad is shown unless ADS_LOCKED has
		// been saved as false.
		if (PlayerPrefsX.GetBool ("ADS_LOCKED", true))
		{
			AdsHandler.Instance.ShowLeadboltInterstitial();
		}
		

	}

	/// <summary>
	/// Runs every frame in a fixed order: duster finish check, six wall regions, mop finish check,
	/// two mop regions, broom finish check, two dirt regions, bin finish check, then fifteen bin
	/// item regions. A finish check sees the flags set by region blocks on earlier frames. Every
	/// object is looked up by name each frame, so if a named object is absent, Find returns null
	/// and the member access throws.
	/// </summary>
	void Update () 
	{

		
		
		
		// Final stage: all six wall patches cleared. This stops the duster sound, hides its hint,
		// plays the sparkles, locks the duster, slides it off to x -5.667412, shows the forward
		// button and five star sprites, and plays the praise sound.
		if (wall1 == true && wall2 == true && wall3==true && wall4==true && wall5==true  && wall6==true && isallduster==false)		
		{
			GameObject.Find("sound_duster").audio.Stop();
			GameObject.Find ("indicator_duster").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			sparkles();
			// Removing the DragSpa component stops the player from dragging the tool, so the
			// iTween move to the left is not fought by input.
			Destroy(GameObject.Find ("duster").GetComponent<DragSpa>());
			iTween.MoveTo(GameObject.Find ("duster"), iTween.Hash("x",-5.667412f, "speed",5f));
			isallduster=true;
			// This only works because Start kept the reference. Finding "forward" by name here
			// would fail once it is inactive.
			GameManager.Instance.forward.SetActive (true);
			GameObject.Find ("stars1").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			GameObject.Find ("stars2").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			GameObject.Find ("stars3").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			GameObject.Find ("stars4").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			GameObject.Find ("stars5").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			GameObject.Find ("nicejob").audio.Play();
			
			
			
		}
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		// Wall6 region test: x in (1.05652, 1.85652] and y in (0.442416, 1.442416), a box 0.8 wide
		// and 1.0 tall. The same box size is used for every duster, mop and broom patch, each at
		// its own position.
		if (GameObject.Find ("duster").transform.position.x > 1.056520f)
		{
			if (GameObject.Find ("duster").transform.position.x <= 1.856520f)
			{
				if (GameObject.Find ("duster").transform.position.y >0.442416f)
				{
					if (GameObject.Find ("duster").transform.position.y <1.442416f)
					{
						
						
						
						// Once a patch is marked clean, its block is skipped entirely, so the
						// sound and hint are no longer touched for it.
						if (wall6==false)		
						{
							
							// Hides the duster hint as soon as the player reaches any wall patch.
							// The sound is restarted only when it is not already playing, so it
							// loops rather than restarting each frame.
							GameObject.Find ("indicator_duster").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
							if (GameObject.Find ("sound_duster").audio.isPlaying==false)
							{
								GameObject.Find ("sound_duster").audio.Play();
							}
							
							// This is the fade step. Each frame inside the box lowers alpha by
							// 0.008 and writes it back to the sprite colour. When alpha reaches 0
							// or below, the spark effect is drawn at sorting order 100 so it shows
							// above the sprites, the sound stops, and the flag is set. Leaving the
							// box pauses the fade at its current alpha.
							if (alpha_wall6>=0f)
							{
								alpha_wall6-=0.008f;
								GameObject.Find ("wall6").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_wall6);
								if (alpha_wall6<=0f)
								{
									GameObject.Find ("spark_duster").GetComponent<ParticleSystem>();
									GameObject.Find("spark_duster").renderer.sortingOrder = 100;
									GameObject.Find ("spark_duster").GetComponent<ParticleSystem>().Play();
									GameObject.Find("sound_duster").audio.Stop();
									wall6=true;
								}
							} 	
						}
					}
				}
			}
		}
		
		
		
		
		
		
		
		
		// Wall5 region: x in (-0.0838028, 0.7161972], y in (-0.51096892, 0.48903108). Its top edge
		// lies below wall1's bottom edge of 0.59271, so the two boxes do not overlap.
		if (GameObject.Find ("duster").transform.position.x > -0.0838028f)
		{
			if (GameObject.Find ("duster").transform.position.x <= 0.7161972f)
			{
				if (GameObject.Find ("duster").transform.position.y > -0.51096892f)
				{
					if (GameObject.Find ("duster").transform.position.y < 0.48903108f)
					{
						
						
						
						if (wall5==false)		
						{
							
							GameObject.Find ("indicator_duster").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
							if (GameObject.Find ("sound_duster").audio.isPlaying==false)
							{
								GameObject.Find ("sound_duster").audio.Play();
							}
							
							if (alpha_wall5>=0f)
							{
								alpha_wall5-=0.008f;
								GameObject.Find ("wall5").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_wall5);
								if (alpha_wall5<=0f)
								{
									GameObject.Find ("spark_duster").GetComponent<ParticleSystem>();
									GameObject.Find("spark_duster").renderer.sortingOrder = 100;
									GameObject.Find ("spark_duster").GetComponent<ParticleSystem>().Play();
									GameObject.Find("sound_duster").audio.Stop();
									wall5=true;
								}
							} 	
						}
					}
				}
			}
		}
		
		
		
		
		
		
		
		
		// Wall4 region: x in (-3.654323, -2.854323], y in (0.891068, 1.891068). The fade logic is
		// the same as for wall6.
		if (GameObject.Find ("duster").transform.position.x > -3.654323f)
		{
			if (GameObject.Find ("duster").transform.position.x <= -2.854323f)
			{
				if (GameObject.Find ("duster").transform.position.y >0.891068f)
				{
					if (GameObject.Find ("duster").transform.position.y <1.891068f)
					{
						
						
						
						if (wall4==false)		
						{
							
							GameObject.Find ("indicator_duster").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
							if (GameObject.Find ("sound_duster").audio.isPlaying==false)
							{
								GameObject.Find ("sound_duster").audio.Play();
							}
							
							if (alpha_wall4>=0f)
							{
								alpha_wall4-=0.008f;
								GameObject.Find ("wall4").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_wall4);
								if (alpha_wall4<=0f)
								{
									GameObject.Find ("spark_duster").GetComponent<ParticleSystem>();
									GameObject.Find("spark_duster").renderer.sortingOrder = 100;
									GameObject.Find ("spark_duster").GetComponent<ParticleSystem>().Play();
									GameObject.Find("sound_duster").audio.Stop();
									wall4=true;
								}
							} 	
						}
					}
				}
			}
		}
		
		
		
		
		
		
		
		
		// Wall3 region: x in (-1.766247, -0.966247], y in (-0.0249298, 0.9750702).
		if (GameObject.Find ("duster").transform.position.x > -1.766247f)
		{
			if (GameObject.Find ("duster").transform.position.x <= -0.966247f)
			{
				if (GameObject.Find ("duster").transform.position.y > -0.0249298f)
				{
					if (GameObject.Find ("duster").transform.position.y < 0.9750702f)
					{
						
						
						
						if (wall3==false)		
						{
							
							GameObject.Find ("indicator_duster").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
							if (GameObject.Find ("sound_duster").audio.isPlaying==false)
							{
								GameObject.Find ("sound_duster").audio.Play();
							}
							
							if (alpha_wall3>=0f)
							{
								alpha_wall3-=0.008f;
								GameObject.Find ("wall3").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_wall3);
								if (alpha_wall3<=0f)
								{
									GameObject.Find ("spark_duster").GetComponent<ParticleSystem>();
									GameObject.Find("spark_duster").renderer.sortingOrder = 100;
									GameObject.Find ("spark_duster").GetComponent<ParticleSystem>().Play();
									GameObject.Find("sound_duster").audio.Stop();
									wall3=true;
								}
							} 	
						}
					}
				}
			}
		}
		
		
		
		
		
		
		
		
		// Wall2 region: x in (2.159457, 2.959457], y in (-0.1370926, 0.8629074).
		if (GameObject.Find ("duster").transform.position.x > 2.159457f)
		{
			if (GameObject.Find ("duster").transform.position.x <= 2.959457f)
			{
				if (GameObject.Find ("duster").transform.position.y >-0.1370926f)
				{
					if (GameObject.Find ("duster").transform.position.y < 0.8629074f)
					{
						
						
						
						if (wall2==false)		
						{
							
							GameObject.Find ("indicator_duster").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
							if (GameObject.Find ("sound_duster").audio.isPlaying==false)
							{
								GameObject.Find ("sound_duster").audio.Play();
							}
							
							if (alpha_wall2>=0f)
							{
								alpha_wall2-=0.008f;
								GameObject.Find ("wall2").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_wall2);
								if (alpha_wall2<=0f)
								{
									GameObject.Find ("spark_duster").GetComponent<ParticleSystem>();
									GameObject.Find("spark_duster").renderer.sortingOrder = 100;
									GameObject.Find ("spark_duster").GetComponent<ParticleSystem>().Play();
									GameObject.Find("sound_duster").audio.Stop();
									wall2=true;
								}
							} 	
						}
					}
				}
			}
		}





		// Wall1 region: x in (-0.1495077, 0.6504923], y in (0.59271, 1.59271).
		if (GameObject.Find ("duster").transform.position.x > -0.1495077f)
		{
			if (GameObject.Find ("duster").transform.position.x <= 0.6504923f)
			{
				if (GameObject.Find ("duster").transform.position.y > 0.592710f)
				{
					if (GameObject.Find ("duster").transform.position.y < 1.592710f)
					{
						
						
						
						if (wall1==false)		
						{
							
							GameObject.Find ("indicator_duster").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
							if (GameObject.Find ("sound_duster").audio.isPlaying==false)
							{
								GameObject.Find ("sound_duster").audio.Play();
							}
							
							if (alpha_wall1>=0f)
							{
								alpha_wall1-=0.008f;
								GameObject.Find ("wall1").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_wall1);
								if (alpha_wall1<=0f)
								{
									GameObject.Find ("spark_duster").GetComponent<ParticleSystem>();
									GameObject.Find("spark_duster").renderer.sortingOrder = 100;
									GameObject.Find ("spark_duster").GetComponent<ParticleSystem>().Play();
									GameObject.Find("sound_duster").audio.Stop();
									wall1=true;
								}
							} 	
						}
					}
				}
			}
		}
		
		
		

		
		

		// Third stage is done when both mop patches are clear. This shows the duster hint at full
		// alpha, removes dragging from the mop, sends the mop off to the left, and slides the
		// duster in to x 3.37, the same x used to bring in each tool.
		if (mop1==true && mop2==true && isallmop==false)		
		{
			//mop_clean
			GameObject.Find ("indicator_duster").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			sparkles();
			Destroy(GameObject.Find ("mop").GetComponent<DragSpa>());
			iTween.MoveTo(GameObject.Find ("mop"), iTween.Hash("x",-5.667412f, "speed",5f));
			iTween.MoveTo(GameObject.Find ("duster"), iTween.Hash("x",3.37f, "speed",5f));
			isallmop=true;
		}



		
		// Mop2 region: x in (-1.679382, -0.879382], y in (-1.718545, -0.718545). It uses the mop's
		// own hint, sound and spark objects.
		if (GameObject.Find ("mop").transform.position.x > -1.679382f)
		{
			if (GameObject.Find ("mop").transform.position.x <= -0.879382f)
			{
				if (GameObject.Find ("mop").transform.position.y >-1.718545f)
				{
					if (GameObject.Find ("mop").transform.position.y < -0.718545f)
					{
						
						
						
						if (mop2==false)		
						{
							
							GameObject.Find ("indicator_mop").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
							if (GameObject.Find ("sound_mop").audio.isPlaying==false)
							{
								GameObject.Find ("sound_mop").audio.Play();
							}
							
							if (alpha_mop2>=0f)
							{
								alpha_mop2-=0.008f;
								GameObject.Find ("mop2").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_mop2);
								if (alpha_mop2<=0f)
								{
									GameObject.Find ("spark_mop").GetComponent<ParticleSystem>();
									GameObject.Find("spark_mop").renderer.sortingOrder = 100;
									GameObject.Find ("spark_mop").GetComponent<ParticleSystem>().Play();
									GameObject.Find("sound_mop").audio.Stop();
									mop2=true;
								}
							} 	
						}
					}
				}
			}
		}
		
		
		
		
		
		
		
		
		// Mop1 region: x in (0.5316573, 1.3316573], y in (-0.644021, 0.355979).
		if (GameObject.Find ("mop").transform.position.x > 0.5316573f)
		{
			if (GameObject.Find ("mop").transform.position.x <= 1.3316573f)
			{
				if (GameObject.Find ("mop").transform.position.y >-0.644021f)
				{
					if (GameObject.Find ("mop").transform.position.y < 0.355979f)
					{
						
						
						
						if (mop1==false)		
						{
							
							GameObject.Find ("indicator_mop").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
							if (GameObject.Find ("sound_mop").audio.isPlaying==false)
							{
								GameObject.Find ("sound_mop").audio.Play();
							}
							
							if (alpha_mop1>=0f)
							{
								alpha_mop1-=0.008f;
								GameObject.Find ("mop1").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_mop1);
								if (alpha_mop1<=0f)
								{
									GameObject.Find ("spark_mop").GetComponent<ParticleSystem>();
									GameObject.Find("spark_mop").renderer.sortingOrder = 100;
									GameObject.Find ("spark_mop").GetComponent<ParticleSystem>().Play();
									GameObject.Find("sound_mop").audio.Stop();
									mop1=true;
								}
							} 	
						}
					}
				}
			}
		}
		
		
		
		
		
		
		// Second stage is done when both dirt patches are clear. This shows the mop hint, plays
		// the sparkles, removes dragging from the broom, sends it off to x -5.667412 and slides
		// the mop in to x 3.37.
		if (dirt1==true && dirt2==true && isalldirt==false)		
		{
			GameObject.Find ("indicator_mop").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);

			
			
			//broom_clean
			sparkles();
			
			Destroy(GameObject.Find ("broom").GetComponent<DragSpa>());
			iTween.MoveTo(GameObject.Find ("broom"), iTween.Hash("x",-5.667412f, "speed",5f));
			iTween.MoveTo(GameObject.Find ("mop"), iTween.Hash("x",3.37f, "speed",5f));
			isalldirt=true;
		}
		
		
		
		
		
		
		
		
		
		
		// Dirt2 region: x in (1.201129, 2.001129], y in (-0.9284033, 0.0715967). This y range is
		// shared with dirt1.
		if (GameObject.Find ("broom").transform.position.x > 1.201129f)
		{
			if (GameObject.Find ("broom").transform.position.x <= 2.001129f)
			{
				if (GameObject.Find ("broom").transform.position.y >-0.9284033f)
				{
					if (GameObject.Find ("broom").transform.position.y < 0.0715967f)
					{
						
						
						
						if (dirt2==false)		
						{
							
							GameObject.Find ("indicator_broom").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
							
							if (GameObject.Find ("sound_brush").audio.isPlaying==false)
							{
								GameObject.Find ("sound_brush").audio.Play();
							}
							
							
							if (alpha_dirt2>=0f)
							{
								alpha_dirt2-=0.008f;
								GameObject.Find ("dirt2").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_dirt2);
								if (alpha_dirt2<=0f)
								{
									GameObject.Find ("spark_broom").GetComponent<ParticleSystem>();
									GameObject.Find("spark_broom").renderer.sortingOrder = 100;
									GameObject.Find ("spark_broom").GetComponent<ParticleSystem>().Play();
									GameObject.Find("sound_brush").audio.Stop();
									dirt2=true;
								}
							} 	
						}
					}
				}
			}
		}
		
		
		// Dirt1 region uses an inclusive lower x bound: x in [-0.9685823, -0.1685823], same y
		// range as dirt2. The two x ranges are far apart, so the broom can only clear one patch at
		// a time.
		if (GameObject.Find ("broom").transform.position.x >= -0.9685823f)
		{
			if (GameObject.Find ("broom").transform.position.x <=-0.1685823f)
			{
				if (GameObject.Find ("broom").transform.position.y >-0.9284033f)
				{
					if (GameObject.Find ("broom").transform.position.y < 0.0715967f)
					{
						
						
						
						if (dirt1==false)		
						{
							
							GameObject.Find ("indicator_broom").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
							
							
							if (GameObject.Find ("sound_brush").audio.isPlaying==false)
							{
								GameObject.Find ("sound_brush").audio.Play();
							}
							
							if (alpha_dirt1>=0f)
							{
								alpha_dirt1-=0.008f;
								GameObject.Find ("dirt1").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_dirt1);
								if (alpha_dirt1<=0f)
								{
									GameObject.Find ("spark_broom").GetComponent<ParticleSystem>();
									GameObject.Find("spark_broom").renderer.sortingOrder = 100;
									GameObject.Find ("spark_broom").GetComponent<ParticleSystem>().Play();
									GameObject.Find("sound_brush").audio.Stop();
									dirt1=true;
								}
							} 	
						}
					}
				}
			}
		}
		
		
		
		
		
		// First stage is done when all fifteen item flags are set; this is checked from the flags,
		// not from things_bin. It shows the broom hint, moves the score up to y 2.81, and sends
		// the dustbin off to x 5.66. The dropped items are now its children, so they leave with
		// it. The broom slides in to x 3.37.
		if (isbin1==true && isbin2==true && isbin3==true && isbin4==true && isbin5==true && isbin6==true && isbin7==true && isbin8==true && isbin9==true && isbin10==true && isbin11==true && isbin12==true && isbin13==true && isbin14==true && isbin15==true && isallbin==false)
		{
			
			sparkles();
			GameObject.Find ("indicator_broom").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			iTween.MoveTo(GameObject.Find ("score"), iTween.Hash("y",2.81f, "speed",5f));
			isallbin=true;
			iTween.MoveTo(GameObject.Find ("dustbin"), iTween.Hash("x",5.66f, "speed",5f));
			iTween.MoveTo(GameObject.Find ("broom"), iTween.Hash("x",3.37f, "speed",5f));
			
		}

		
		
		
		
		
		
		
		// Drop box for every bin item: x in [3.155849, 3.555849] and y in (-1.534852, -1.134852),
		// a 0.4 by 0.4 square. All fifteen item blocks use this same box.
		if (GameObject.Find ("bin1").transform.position.x >=3.155849f)
		{
			if (GameObject.Find ("bin1").transform.position.x <=3.555849f)
			{
				if (GameObject.Find ("bin1").transform.position.y >-1.534852f)
				{
					if (GameObject.Find ("bin1").transform.position.y < -1.134852f)
					{
						
						
						
						if (isbin1==false)		
						{
							// Parenting the item to the dustbin makes it move with the dustbin
							// when the bin stage ends, instead of staying behind.
							GameObject.Find ("bin1").transform.parent = GameObject.Find ("dustbin").transform;
							// Hides both bin hints and plays the tap sound and the bin spark. This
							// happens on every first drop, not just the first item.
							bin();
							
							// With DragSpa removed, the item cannot be dragged back out of the
							// box.
							Destroy(GameObject.Find ("bin1").GetComponent<DragSpa>());
							iTween.PunchScale(GameObject.Find ("bin1"), iTween.Hash("x",1,"y",1));
							// Decremented exactly once per item because the isbin flag below is
							// set in the same frame. Fifteen drops take it from 15 to 0.
							things_bin=things_bin-1;
							// The punch and the scale to zero over one second run on the same
							// object. The item ends up invisible, but it still exists as a dustbin
							// child.
							iTween.ScaleTo(GameObject.Find ("bin1"), iTween.Hash("x",0,"y",0, "time",1, "easeType",iTween.EaseType.spring));
							// Concatenating with an empty string turns the int into the text shown
							// on the counter.
							GameObject.Find ("things_bin").GetComponent<tk2dTextMesh>().text=""+things_bin;
							
							// Setting the flag last is enough, because Update is single-threaded
							// and this frame's later checks see it.
							isbin1=true;
							
						}
					}
				}
			}
		}
		
		
		// Same drop handling as bin1, for bin2.
		if (GameObject.Find ("bin2").transform.position.x >=3.155849f)
		{
			if (GameObject.Find ("bin2").transform.position.x <=3.555849f)
			{
				if (GameObject.Find ("bin2").transform.position.y >-1.534852f)
				{
					if (GameObject.Find ("bin2").transform.position.y < -1.134852f)
					{
						if (isbin2==false)		
						{
							
							GameObject.Find ("bin2").transform.parent = GameObject.Find ("dustbin").transform;
							bin();
							
							Destroy(GameObject.Find ("bin2").GetComponent<DragSpa>());
							iTween.PunchScale(GameObject.Find ("bin2"), iTween.Hash("x",1,"y",1));
							things_bin=things_bin-1;
							iTween.ScaleTo(GameObject.Find ("bin2"), iTween.Hash("x",0,"y",0, "time",1, "easeType",iTween.EaseType.spring));
							GameObject.Find ("things_bin").GetComponent<tk2dTextMesh>().text=""+things_bin;
							
							isbin2=true;
							
						}
					}
				}
			}
		}
		
		
		// Same drop handling as bin1, for bin3.
		if (GameObject.Find ("bin3").transform.position.x >=3.155849f)
		{
			if (GameObject.Find ("bin3").transform.position.x <=3.555849f)
			{
				if (GameObject.Find ("bin3").transform.position.y >-1.534852f)
				{
					if (GameObject.Find ("bin3").transform.position.y < -1.134852f)
					{
						if (isbin3==false)		
						{
							
							GameObject.Find ("bin3").transform.parent = GameObject.Find ("dustbin").transform;
							bin();
							
							Destroy(GameObject.Find ("bin3").GetComponent<DragSpa>());
							iTween.PunchScale(GameObject.Find ("bin3"), iTween.Hash("x",1,"y",1));
							things_bin=things_bin-1;
							iTween.ScaleTo(GameObject.Find ("bin3"), iTween.Hash("x",0,"y",0, "time",1, "easeType",iTween.EaseType.spring));
							GameObject.Find ("things_bin").GetComponent<tk2dTextMesh>().text=""+things_bin;
							
							isbin3=true;
							
						}
					}
				}
			}
		}
		
		
		if (GameObject.Find ("bin4").transform.position.x >=3.155849f)
		{
			if (GameObject.Find ("bin4").transform.position.x <=3.555849f)
			{
				if (GameObject.Find ("bin4").transform.position.y >-1.534852f)
				{
					if (GameObject.Find ("bin4").transform.position.y < -1.134852f)
					{
						if (isbin4==false)		
						{
							
							GameObject.Find ("bin4").transform.parent = GameObject.Find ("dustbin").transform;
							bin();
							
							Destroy(GameObject.Find ("bin4").GetComponent<DragSpa>());
							iTween.PunchScale(GameObject.Find ("bin4"), iTween.Hash("x",1,"y",1));
							things_bin=things_bin-1;
							iTween.ScaleTo(GameObject.Find ("bin4"), iTween.Hash("x",0,"y",0, "time",1, "easeType",iTween.EaseType.spring));
							GameObject.Find ("things_bin").GetComponent<tk2dTextMesh>().text=""+things_bin;
							
							isbin4=true;
							
						}
					}
				}
			}
		}
		
		
		if (GameObject.Find ("bin5").transform.position.x >=3.155849f)
		{
			if (GameObject.Find ("bin5").transform.position.x <=3.555849f)
			{
				if (GameObject.Find ("bin5").transform.position.y >-1.534852f)
				{
					if (GameObject.Find ("bin5").transform.position.y < -1.134852f)
					{
						if (isbin5==false)		
						{
							
							GameObject.Find ("bin5").transform.parent = GameObject.Find ("dustbin").transform;
							bin();
							
							Destroy(GameObject.Find ("bin5").GetComponent<DragSpa>());
							iTween.PunchScale(GameObject.Find ("bin5"), iTween.Hash("x",1,"y",1));
							things_bin=things_bin-1;
							iTween.ScaleTo(GameObject.Find ("bin5"), iTween.Hash("x",0,"y",0, "time",1, "easeType",iTween.EaseType.spring));
							GameObject.Find ("things_bin").GetComponent<tk2dTextMesh>().text=""+things_bin;
							
							isbin5=true;
							
						}
					}
				}
			}
		}
		
		
		if (GameObject.Find ("bin6").transform.position.x >=3.155849f)
		{
			if (GameObject.Find ("bin6").transform.position.x <=3.555849f)
			{
				if (GameObject.Find ("bin6").transform.position.y >-1.534852f)
				{
					if (GameObject.Find ("bin6").transform.position.y < -1.134852f)
					{
						if (isbin6==false)		
						{
							
							GameObject.Find ("bin6").transform.parent = GameObject.Find ("dustbin").transform;
							bin();
							
							Destroy(GameObject.Find ("bin6").GetComponent<DragSpa>());
							iTween.PunchScale(GameObject.Find ("bin6"), iTween.Hash("x",1,"y",1));
							things_bin=things_bin-1;
							iTween.ScaleTo(GameObject.Find ("bin6"), iTween.Hash("x",0,"y",0, "time",1, "easeType",iTween.EaseType.spring));
							GameObject.Find ("things_bin").GetComponent<tk2dTextMesh>().text=""+things_bin;
							
							isbin6=true;
							
						}
					}
				}
			}
		}
		
		
		if (GameObject.Find ("bin7").transform.position.x >=3.155849f)
		{
			if (GameObject.Find ("bin7").transform.position.x <=3.555849f)
			{
				if (GameObject.Find ("bin7").transform.position.y >-1.534852f)
				{
					if (GameObject.Find ("bin7").transform.position.y < -1.134852f)
					{
						if (isbin7==false)		
						{
							
							GameObject.Find ("bin7").transform.parent = GameObject.Find ("dustbin").transform;
							bin();
							
							Destroy(GameObject.Find ("bin7").GetComponent<DragSpa>());
							iTween.PunchScale(GameObject.Find ("bin7"), iTween.Hash("x",1,"y",1));
							things_bin=things_bin-1;
							iTween.ScaleTo(GameObject.Find ("bin7"), iTween.Hash("x",0,"y",0, "time",1, "easeType",iTween.EaseType.spring));
							GameObject.Find ("things_bin").GetComponent<tk2dTextMesh>().text=""+things_bin;
							
							isbin7=true;
							
						}
					}
				}
			}
		}
		
		
		if (GameObject.Find ("bin8").transform.position.x >=3.155849f)
		{
			if (GameObject.Find ("bin8").transform.position.x <=3.555849f)
			{
				if (GameObject.Find ("bin8").transform.position.y >-1.534852f)
				{
					if (GameObject.Find ("bin8").transform.position.y < -1.134852f)
					{
						if (isbin8==false)		
						{
							
							GameObject.Find ("bin8").transform.parent = GameObject.Find ("dustbin").transform;
							bin();
							
							Destroy(GameObject.Find ("bin8").GetComponent<DragSpa>());
							iTween.PunchScale(GameObject.Find ("bin8"), iTween.Hash("x",1,"y",1));
							things_bin=things_bin-1;
							iTween.ScaleTo(GameObject.Find ("bin8"), iTween.Hash("x",0,"y",0, "time",1, "easeType",iTween.EaseType.spring));
							GameObject.Find ("things_bin").GetComponent<tk2dTextMesh>().text=""+things_bin;
							
							isbin8=true;
							
						}
					}
				}
			}
		}
		
		
		if (GameObject.Find ("bin9").transform.position.x >=3.155849f)
		{
			if (GameObject.Find ("bin9").transform.position.x <=3.555849f)
			{
				if (GameObject.Find ("bin9").transform.position.y >-1.534852f)
				{
					if (GameObject.Find ("bin9").transform.position.y < -1.134852f)
					{
						if (isbin9==false)		
						{
							
							GameObject.Find ("bin9").transform.parent = GameObject.Find ("dustbin").transform;
							bin();
							
							Destroy(GameObject.Find ("bin9").GetComponent<DragSpa>());
							iTween.PunchScale(GameObject.Find ("bin9"), iTween.Hash("x",1,"y",1));
							things_bin=things_bin-1;
							iTween.ScaleTo(GameObject.Find ("bin9"), iTween.Hash("x",0,"y",0, "time",1, "easeType",iTween.EaseType.spring));
							GameObject.Find ("things_bin").GetComponent<tk2dTextMesh>().text=""+things_bin;
							
							isbin9=true;
							
						}
					}
				}
			}
		}
		
		if (GameObject.Find ("bin10").transform.position.x >=3.155849f)
		{
			if (GameObject.Find ("bin10").transform.position.x <=3.555849f)
			{
				if (GameObject.Find ("bin10").transform.position.y >-1.534852f)
				{
					if (GameObject.Find ("bin10").transform.position.y < -1.134852f)
					{
						if (isbin10==false)		
						{
							
							GameObject.Find ("bin10").transform.parent = GameObject.Find ("dustbin").transform;
							bin();
							
							Destroy(GameObject.Find ("bin10").GetComponent<DragSpa>());
							iTween.PunchScale(GameObject.Find ("bin10"), iTween.Hash("x",1,"y",1));
							things_bin=things_bin-1;
							iTween.ScaleTo(GameObject.Find ("bin10"), iTween.Hash("x",0,"y",0, "time",1, "easeType",iTween.EaseType.spring));
							GameObject.Find ("things_bin").GetComponent<tk2dTextMesh>().text=""+things_bin;
							
							isbin10=true;
							
						}
					}
				}
			}
		}
		
		
		if (GameObject.Find ("bin11").transform.position.x >=3.155849f)
		{
			if (GameObject.Find ("bin11").transform.position.x <=3.555849f)
			{
				if (GameObject.Find ("bin11").transform.position.y >-1.534852f)
				{
					if (GameObject.Find ("bin11").transform.position.y < -1.134852f)
					{
						if (isbin11==false)		
						{
							
							GameObject.Find ("bin11").transform.parent = GameObject.Find ("dustbin").transform;
							bin();
							
							Destroy(GameObject.Find ("bin11").GetComponent<DragSpa>());
							iTween.PunchScale(GameObject.Find ("bin11"), iTween.Hash("x",1,"y",1));
							things_bin=things_bin-1;
							iTween.ScaleTo(GameObject.Find ("bin11"), iTween.Hash("x",0,"y",0, "time",1, "easeType",iTween.EaseType.spring));
							GameObject.Find ("things_bin").GetComponent<tk2dTextMesh>().text=""+things_bin;
							
							isbin11=true;
							
						}
					}
				}
			}
		}
		
		
		if (GameObject.Find ("bin12").transform.position.x >=3.155849f)
		{
			if (GameObject.Find ("bin12").transform.position.x <=3.555849f)
			{
				if (GameObject.Find ("bin12").transform.position.y >-1.534852f)
				{
					if (GameObject.Find ("bin12").transform.position.y < -1.134852f)
					{
						if (isbin12==false)		
						{
							
							GameObject.Find ("bin12").transform.parent = GameObject.Find ("dustbin").transform;
							bin();
							
							Destroy(GameObject.Find ("bin12").GetComponent<DragSpa>());
							iTween.PunchScale(GameObject.Find ("bin12"), iTween.Hash("x",1,"y",1));
							things_bin=things_bin-1;
							iTween.ScaleTo(GameObject.Find ("bin12"), iTween.Hash("x",0,"y",0, "time",1, "easeType",iTween.EaseType.spring));
							GameObject.Find ("things_bin").GetComponent<tk2dTextMesh>().text=""+things_bin;
							
							isbin12=true;
							
						}
					}
				}
			}
		}
		
		
		if (GameObject.Find ("bin13").transform.position.x >=3.155849f)
		{
			if (GameObject.Find ("bin13").transform.position.x <=3.555849f)
			{
				if (GameObject.Find ("bin13").transform.position.y >-1.534852f)
				{
					if (GameObject.Find ("bin13").transform.position.y < -1.134852f)
					{
						if (isbin13==false)		
						{
							
							GameObject.Find ("bin13").transform.parent = GameObject.Find ("dustbin").transform;
							bin();
							
							Destroy(GameObject.Find ("bin13").GetComponent<DragSpa>());
							iTween.PunchScale(GameObject.Find ("bin13"), iTween.Hash("x",1,"y",1));
							things_bin=things_bin-1;
							iTween.ScaleTo(GameObject.Find ("bin13"), iTween.Hash("x",0,"y",0, "time",1, "easeType",iTween.EaseType.spring));
							GameObject.Find ("things_bin").GetComponent<tk2dTextMesh>().text=""+things_bin;
							
							isbin13=true;
							
						}
					}
				}
			}
		}
		
		
		if (GameObject.Find ("bin14").transform.position.x >=3.155849f)
		{
			if (GameObject.Find ("bin14").transform.position.x <=3.555849f)
			{
				if (GameObject.Find ("bin14").transform.position.y >-1.534852f)
				{
					if (GameObject.Find ("bin14").transform.position.y < -1.134852f)
					{
						if (isbin14==false)		
						{
							
							GameObject.Find ("bin14").transform.parent = GameObject.Find ("dustbin").transform;
							bin();
							
							Destroy(GameObject.Find ("bin14").GetComponent<DragSpa>());
							iTween.PunchScale(GameObject.Find ("bin14"), iTween.Hash("x",1,"y",1));
							things_bin=things_bin-1;
							iTween.ScaleTo(GameObject.Find ("bin14"), iTween.Hash("x",0,"y",0, "time",1, "easeType",iTween.EaseType.spring));
							GameObject.Find ("things_bin").GetComponent<tk2dTextMesh>().text=""+things_bin;
							
							isbin14=true;
							
						}
					}
				}
			}
		}
		
		
		// Same drop handling as bin1, for the last item. The bin-completion block near the top of
		// Update sees its flag on the next frame.
		if (GameObject.Find ("bin15").transform.position.x >=3.155849f)
		{
			if (GameObject.Find ("bin15").transform.position.x <=3.555849f)
			{
				if (GameObject.Find ("bin15").transform.position.y >-1.534852f)
				{
					if (GameObject.Find ("bin15").transform.position.y < -1.134852f)
					{
						if (isbin15==false)		
						{
							GameObject.Find ("bin15").transform.parent = GameObject.Find ("dustbin").transform;
							bin();
							
							Destroy(GameObject.Find ("bin15").GetComponent<DragSpa>());
							iTween.PunchScale(GameObject.Find ("bin15"), iTween.Hash("x",1,"y",1));
							things_bin=things_bin-1;
							iTween.ScaleTo(GameObject.Find ("bin15"), iTween.Hash("x",0,"y",0, "time",1, "easeType",iTween.EaseType.spring));
							GameObject.Find ("things_bin").GetComponent<tk2dTextMesh>().text=""+things_bin;
							
							isbin15=true;
							
						}
					}
				}
			}
		}
		
		
		
	}
	
	/// <summary>
	/// Shared feedback for an item entering the drop box. Both bin hints are hidden by alpha and
	/// the tap sound plays. The bin spark gets sorting order 100 so it draws above the scene before
	/// it plays.
	/// </summary>
	private void bin(){
		GameObject.Find ("indicator_bin").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("indicator_bin2").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("sound_tap").audio.Play();
		GameObject.Find ("spark_bin").GetComponent<ParticleSystem>();
		GameObject.Find("spark_bin").renderer.sortingOrder = 100;
		GameObject.Find ("spark_bin").GetComponent<ParticleSystem>().Play();
	}
	
	/// <summary>
	/// Shared feedback for finishing any stage. It plays the sparkle sound and the sparkles
	/// particle system at sorting order 100.
	/// </summary>
	private void sparkles(){
		
		
		GameObject.Find ("sound_sparkles").audio.Play();
		GameObject.Find ("sparkles").GetComponent<ParticleSystem>();
		GameObject.Find("sparkles").renderer.sortingOrder = 100;
		GameObject.Find ("sparkles").GetComponent<ParticleSystem>().Play();
	}
	
	
	
	
	/// <summary>
	/// Plays the button sound, destroys the in_game_sound object, and loads the scene at build
	/// index 1. It is not called from within this class.
	/// </summary>
	void back()
	{
		GameObject.Find ("btnpress").audio.Play ();
		Destroy (GameObject.Find ("in_game_sound"));
		Application.LoadLevel(1);
	}
	
	/// <summary>
	/// Clears the dialog flag on GameManager before leaving, then plays the button sound and loads
	/// the scene at build index 3. It is not called from within this class.
	/// </summary>
	void forward()
	{
		GameManager.Instance.isdialog_open = false;
		GameObject.Find ("btnpress").audio.Play ();
		Application.LoadLevel (3);
	}
	
}
