/*
 * Runs one spa scene as a chain of drag-and-rub stages: Update polls tool positions every frame
 * and fades tk2d sprites while the player works. Each stage follows the same pattern: a tool
 * parked off-screen is tweened into view and dragged into a rectangular zone. While it stays
 * there, a per-side alpha counter changes by a fixed step each frame, and a flag is set when the
 * counter crosses its limit. Once both sides, or all ten nail zones, are flagged, a completion
 * block retires the tool and brings in the next. The chain starts with the soap, which no
 * completion block brings in, and then runs brush, the scrub() step, blots, tub, towel, dirt tool,
 * cutter, buffer, the cream() step, cream blots and sponge, ending with the forward button. Shared
 * state lives in the flag and alpha fields and in the pointer and button references that Start
 * stores on GameManager.Instance; other objects are looked up by name, so renaming one in the
 * scene breaks its lookup.
 */
using UnityEngine;
using System.Collections;

public class SpaSceneScript : MonoBehaviour
{
	
	
	public tk2dSpriteCollectionData collection;
	
	private float alpha_soap;
	
	private float alpha_shower;
	
	private bool isshower;
	
	/// <summary>
	/// One flag per buffer zone in Update. Each is set the first frame the buffer enters its box,
	/// is never cleared after Start, and is read as a set of ten by Allbuff and Flagbuff.
	/// </summary>
	private bool isbuffer1;
	private bool isbuffer2;
	private bool isbuffer3;
	private bool isbuffer4;
	private bool isbuffer5;
	private bool isbuffer6;
	private bool isbuffer7;
	private bool isbuffer8;
	private bool isbuffer9;
	private bool isbuffer10;
	
	/// <summary>
	/// One flag per dirt zone, set on the dirt tool's first entry into that box and read together
	/// by Alldirt and Flagdirt.
	/// </summary>
	private bool isdirt1;
	private bool isdirt2;
	private bool isdirt3;
	private bool isdirt4;
	private bool isdirt5;
	private bool isdirt6;
	private bool isdirt7;
	private bool isdirt8;
	private bool isdirt9;
	private bool isdirt10;
	
	/// <summary>
	/// One flag per cutter zone, set on the cutter's first entry into that box and read together by
	/// AllCut and FlagCut.
	/// </summary>
	private bool iscutter1;
	private bool iscutter2;
	private bool iscutter3;
	private bool iscutter4;
	private bool iscutter5;
	private bool iscutter6;
	private bool iscutter7;
	private bool iscutter8;
	private bool iscutter9;
	private bool iscutter10;
	
	private bool issoap;
	
	private bool istowel;
	
	private ArrayList ItemList;
	
	private int childs;
	
	/// <summary>
	/// Paired per-foot completion flags. The soap, brush, blot (scrub), towel, cream-blot and
	/// sponge zones each set side 1 or side 2 when that side's counter crosses its limit, and
	/// Update's completion blocks act only when both flags of a pair are true.
	/// </summary>
	private bool issponge1;
	private bool issponge2;
	private bool issoap1;
	private bool issoap2;
	private bool isbrush1;
	private bool isbrush2;
	private bool isscrub1;
	private bool isscrub2;
	private bool istowel1;
	private bool istowel2;
	private bool iscream1;
	private bool iscream2;
	/// <summary>
	/// Per-side alpha counters, each also written as the alpha of its sprite. They move by 0.008
	/// per frame (0.003 in the tub fade), and float steps can overshoot slightly past 0, which is
	/// why every end test uses &lt;= 0 rather than == 0.
	/// </summary>
	private float alpha_soap_1;
	private float alpha_soap_2;
	private float alpha_dirt_1;
	private float alpha_dirt_2;
	private float alpha_scrub_1;
	private float alpha_scrub_2;
	private float alpha_blot_1;
	private float alpha_blot_2;
	
	private float alpha_creamblot_1;
	private float alpha_creamblot_2;
	
	private float alpha_cream_1;
	private float alpha_cream_2;
	
	private float alpha_shower_1;
	private float alpha_shower_2;
	
	// Use this for initialization
	void Start ()
	{
		// Start resets every stage flag, so each zone's first-entry branch in Update can fire once
		// per scene load.
		isbuffer1=false;
		isbuffer2=false;
		isbuffer3=false;
		isbuffer4=false;
		isbuffer5=false;
		isbuffer6=false;
		isbuffer7=false;
		isbuffer8=false;
		isbuffer9=false;
		isbuffer10=false;
		
		isdirt1=false;
		isdirt2=false;
		isdirt3=false;
		isdirt4=false;
		isdirt5=false;
		isdirt6=false;
		isdirt7=false;
		isdirt8=false;
		isdirt9=false;
		isdirt10=false;
		
		iscutter1=false;
		iscutter2=false;
		iscutter3=false;
		iscutter4=false;
		iscutter5=false;
		iscutter6=false;
		iscutter7=false;
		iscutter8=false;
		iscutter9=false;
		iscutter10=false;
		
		iscream1=false;
		iscream2=false;
		
		// The five flowers rock about z to ±10 in a ping-pong loop, with alternating signs so that
		// neighbouring flowers swing in opposite directions.
		iTween.RotateTo(GameObject.Find("flower1"), iTween.Hash("z", 10, "speed", 35f,"time",2f,"loopType",iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("flower2"), iTween.Hash("z", -10, "speed", 35f,"time",2f,"loopType",iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("flower3"), iTween.Hash("z", 10, "speed", 35f,"time",2f,"loopType",iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("flower4"), iTween.Hash("z", -10, "speed", 35f,"time",2f,"loopType",iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("flower5"), iTween.Hash("z", 10, "speed", 35f,"time",2f,"loopType",iTween.LoopType.pingPong));
		
		GameObject.Find("bubbles").GetComponent<ParticleSystem> ();
		// Sorting order 51 draws both bubble emitters above renderers with lower orders in the
		// same sorting layer; the sparkle emitters later use 100, which puts them above the
		// bubbles as well.
		GameObject.Find("bubbles").renderer.sortingOrder=51;
		GameObject.Find("brush_bubbles").GetComponent<ParticleSystem> ();
		GameObject.Find("brush_bubbles").renderer.sortingOrder=51;
		
		ItemList=new ArrayList ();
		
		// These tool flags live on GameManager.Instance rather than on this component, so they are
		// cleared here on entry and values left from an earlier scene do not carry over.
		GameManager.Instance.isknife=false;
		GameManager.Instance.istweezer=false;
		GameManager.Instance.iscutter=false;
		issoap=false;
		issponge1=false;
		issponge2=false;
		issoap1=false;
		issoap2=false;
		isbrush1=false;
		isbrush2=false;
		isscrub1=false;
		isscrub2=false;
		
		// The seeds set where each fade begins. What the player removes (dirt, blots, cream blots)
		// starts opaque at 1, and what the player builds up (lather, scrub, cream, shower water)
		// starts at 0. A built-up layer is raised by one stage and wiped by the next.
		alpha_soap=1.0f;
		alpha_shower=0.0f;
		alpha_soap_1=0.0f;
		alpha_soap_2=0.0f;
		alpha_dirt_1=1.0f;
		alpha_dirt_2=1.0f;
		alpha_scrub_1=0.0f;
		alpha_scrub_2=0.0f;
		alpha_blot_1=1.0f;
		alpha_blot_2=1.0f;
		alpha_cream_1=0.0f;
		alpha_cream_2=0.0f;
		alpha_shower_1=0.0f;
		alpha_shower_2=0.0f;
		alpha_creamblot_1=1.0f;
		alpha_creamblot_2=1.0f;
		
		// The pointers and the forward button are cached on GameManager.Instance before being
		// deactivated, because GameObject.Find returns only active objects. Once hidden, these
		// stored references are the only way this class reaches them again.
		GameManager.Instance.pointer_feet=GameObject.Find("pointer_feet");
		GameManager.Instance.pointer_nail=GameObject.Find("pointer_nail");
		GameManager.Instance.pointer_tap=GameObject.Find("pointer_tap");
		
		GameManager.Instance.pointer_feet.SetActive(false);
		GameManager.Instance.pointer_nail.SetActive(false);
		GameManager.Instance.pointer_tap.SetActive(false);
		
		GameManager.Instance.forward=GameObject.Find("nxtbtn");
		
		// The forward button stays hidden until the sponge completion block in Update activates
		// it.
		GameManager.Instance.forward.SetActive(false);
		
		// All six water sprites start fully transparent. The tub fade raises water1 to water6
		// together, and the two towel zones later dry water1-3 and water4-6 separately.
		GameObject.Find("water1").transform
		.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
		
		GameObject.Find("water2").transform
		.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
		
		GameObject.Find("water3").transform
		.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
		
		
		GameObject.Find("water4").transform
		.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
		
		GameObject.Find("water5").transform
		.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
		
		GameObject.Find("water6").transform
		.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
		
		// Only the feet pointer is shown at start. It is passed to Utils.ZoomInOutModifier with
		// the same arguments this class uses for every pointer.
		GameManager.Instance.pointer_feet.SetActive(true);
		
		Utils.ZoomInOutModifier(GameManager.Instance.pointer_feet,.5f,1.1f,1.1f,1.1f);

		AdsController.showLeadboltAlertManually();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Buffer zone 1 is a 0.4 by 0.4 box centred on (-1.813403, -1.311196), inclusive on x and
		// exclusive on y. The other nine buffer boxes use the same size around their own centres.
		if(GameObject.Find("buffer").transform.position.x >= -2.013403 && GameObject.Find("buffer").transform.position.x <= -1.613403)
		{
			if(GameObject.Find("buffer").transform.position.y > -1.511196 && GameObject.Find("buffer").transform.position.y < -1.111196)
			{	
				// The flag gate makes this branch run once. It plays this nail's stars and hides
				// its zoomed yellow overlay, then calls Allbuff (which acts only when all ten
				// flags are set) and Flagbuff (which hides the nail pointer).
				if(!isbuffer1)
				{
					GameObject.Find("stars1").GetComponent<tk2dSpriteAnimator>().Play();
					GameObject.Find("zommedyellow_1").transform
						.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
				
					isbuffer1=true;
					Allbuff();
					Flagbuff();
				}
			}
		}
		
		if(GameObject.Find("buffer").transform.position.x >= -1.92408 && GameObject.Find("buffer").transform.position.x <= -1.52408)
		{
			if(GameObject.Find("buffer").transform.position.y > -1.709465 && GameObject.Find("buffer").transform.position.y < -1.309465)
			{	
				if(!isbuffer2)
				{
					GameObject.Find("stars2").GetComponent<tk2dSpriteAnimator>().Play();
					GameObject.Find("zommedyellow_2").transform
						.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
				
					isbuffer2=true;
					Allbuff();
					Flagbuff();
				}
			}
		}
		
		if(GameObject.Find("buffer").transform.position.x >= -1.890629 && GameObject.Find("buffer").transform.position.x <= -1.490629)
		{
			if(GameObject.Find("buffer").transform.position.y > -2.064662 && GameObject.Find("buffer").transform.position.y < -1.664662)
			{	
				if(!isbuffer3)
				{
					GameObject.Find("stars3").GetComponent<tk2dSpriteAnimator>().Play();
					GameObject.Find("zommedyellow_3").transform
						.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
				
					isbuffer3=true;
					Allbuff();
					Flagbuff();
				}
			}
		}
		
		if(GameObject.Find("buffer").transform.position.x >= -1.870446 && GameObject.Find("buffer").transform.position.x <= -1.470446)
		{
			if(GameObject.Find("buffer").transform.position.y > -2.415649 && GameObject.Find("buffer").transform.position.y < -2.015649)
			{	
				if(!isbuffer4)
				{
					GameObject.Find("stars4").GetComponent<tk2dSpriteAnimator>().Play();
					GameObject.Find("zommedyellow_4").transform
						.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
				
					isbuffer4=true;
					Allbuff();
					Flagbuff();
				}
			}
		}
		
		if(GameObject.Find("buffer").transform.position.x >= -1.55758 && GameObject.Find("buffer").transform.position.x <= -1.15758)
		{
			if(GameObject.Find("buffer").transform.position.y > -2.701698 && GameObject.Find("buffer").transform.position.y < -2.301698)
			{	
				if(!isbuffer5)
				{
					GameObject.Find("stars5").GetComponent<tk2dSpriteAnimator>().Play();
					GameObject.Find("zommedyellow_5").transform
						.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
				
					isbuffer5=true;
					Allbuff();
					Flagbuff();
				}
			}
		}
		
		// Boxes 6 to 10 lie on the right with x above 0.26, while boxes 1 to 5 lie left of -1.15,
		// matching the two groups of nails.
		if(GameObject.Find("buffer").transform.position.x >= 0.2659832 && GameObject.Find("buffer").transform.position.x <= 0.6659832)
		{
			if(GameObject.Find("buffer").transform.position.y > -2.728515 && GameObject.Find("buffer").transform.position.y < -2.328515)
			{	
				if(!isbuffer6)
				{
					GameObject.Find("stars6").GetComponent<tk2dSpriteAnimator>().Play();
					GameObject.Find("zommedyellow_6").transform
						.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
				
					isbuffer6=true;
					Allbuff();
					Flagbuff();
				}
			}
		}
		
		if(GameObject.Find("buffer").transform.position.x >= 0.6056664 && GameObject.Find("buffer").transform.position.x < 1.0056664)
		{
			if(GameObject.Find("buffer").transform.position.y > -3.044604 && GameObject.Find("buffer").transform.position.y < -2.644604)
			{	
				if(!isbuffer7)
				{
					GameObject.Find("stars7").GetComponent<tk2dSpriteAnimator>().Play();
					GameObject.Find("zommedyellow_7").transform
						.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
				
					isbuffer7=true;
					Allbuff();
					Flagbuff();
				}
			}
		}
		
		if(GameObject.Find("buffer").transform.position.x >= 0.966135 && GameObject.Find("buffer").transform.position.x <= 1.366135)
		{
			if(GameObject.Find("buffer").transform.position.y > -3.14974 && GameObject.Find("buffer").transform.position.y < -2.74974)
			{	
				if(!isbuffer8)
				{
					GameObject.Find("stars8").GetComponent<tk2dSpriteAnimator>().Play();
					GameObject.Find("zommedyellow_8").transform
						.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
				
					isbuffer8=true;
					Allbuff();
					Flagbuff();
				}
			}
		}
		
		if(GameObject.Find("buffer").transform.position.x >= 1.326603 && GameObject.Find("buffer").transform.position.x <= 1.726603)
		{
			if(GameObject.Find("buffer").transform.position.y > -3.16476 && GameObject.Find("buffer").transform.position.y < -2.76476)
			{	
				if(!isbuffer9)
				{
					GameObject.Find("stars9").GetComponent<tk2dSpriteAnimator>().Play();
					GameObject.Find("zommedyellow_9").transform
						.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
				
					isbuffer9=true;
					Allbuff();
					Flagbuff();
				}
			}
		}
		
		// Boxes 9 and 10 share one y band, and their x ranges overlap between 1.642012 and
		// 1.726603, so a buffer in that strip sets both flags in the same frame.
		if(GameObject.Find("buffer").transform.position.x >= 1.642012 && GameObject.Find("buffer").transform.position.x <= 2.042012)
		{
			if(GameObject.Find("buffer").transform.position.y > -3.16476 && GameObject.Find("buffer").transform.position.y < -2.76476)
			{	
				if(!isbuffer10)
				{
					GameObject.Find("stars10").GetComponent<tk2dSpriteAnimator>().Play();
					GameObject.Find("zommedyellow_10").transform
						.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
				
					isbuffer10=true;
					Allbuff();
					Flagbuff();
				}
			}
		}
		
		
		// Cutter zones use the same 0.4-wide boxes around different centres. On first entry, the
		// cut sound and cutter animation play, and this nail's zoomed tip drops to y -7.23 with a
		// one-second bounce; -7.23 is the height this class sends every retired object to.
		if(GameObject.Find("cutter").transform.position.x >= -2.423118 && GameObject.Find("cutter").transform.position.x <= -2.023118)
		{
			if(GameObject.Find("cutter").transform.position.y > -1.1972954 && GameObject.Find("cutter").transform.position.y < -0.7972954)
			{	
				if(!iscutter1)
				{
					GameObject.Find("sound_cut").audio.Play();
					GameObject.Find("cutter").GetComponent<tk2dSpriteAnimator>().Play();
					iTween.MoveTo(GameObject.Find("zoomednail_1"), iTween.Hash("y", -7.23f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
					iscutter1=true;
					// FlagCut runs before AllCut. On the tenth cut, AllCut shows the nail pointer
					// for the buffer stage, and calling FlagCut afterwards would hide it again
					// straight away.
					FlagCut();	
					AllCut();
				}
			}
		}
		
		if(GameObject.Find("cutter").transform.position.x >= -2.361679 && GameObject.Find("cutter").transform.position.x <= -1.961679)
		{
			if(GameObject.Find("cutter").transform.position.y > -1.48694 && GameObject.Find("cutter").transform.position.y < -1.08694)
			{	
				if(!iscutter2)
				{
					GameObject.Find("sound_cut").audio.Play();
					GameObject.Find("cutter").GetComponent<tk2dSpriteAnimator>().Play();
					iTween.MoveTo(GameObject.Find("zoomednail_2"), iTween.Hash("y", -7.23f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
					iscutter2=true;
					FlagCut();	
					AllCut();
				}
			}
		}
		
		if(GameObject.Find("cutter").transform.position.x >= -2.344125 && GameObject.Find("cutter").transform.position.x <= -1.944125)
		{
			if(GameObject.Find("cutter").transform.position.y > -1.829248 && GameObject.Find("cutter").transform.position.y < -1.429248)
			{	
				if(!iscutter3)
				{
					GameObject.Find("sound_cut").audio.Play();
					GameObject.Find("cutter").GetComponent<tk2dSpriteAnimator>().Play();
					iTween.MoveTo(GameObject.Find("zoomednail_3"), iTween.Hash("y", -7.23f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
					iscutter3=true;
					FlagCut();	
					AllCut();
				}
			}
		}
		
		if(GameObject.Find("cutter").transform.position.x >= -2.212468 && GameObject.Find("cutter").transform.position.x <= -1.812468)
		{
			if(GameObject.Find("cutter").transform.position.y > -2.18911 && GameObject.Find("cutter").transform.position.y < -1.78911)
			{	
				if(!iscutter4)
				{
					GameObject.Find("sound_cut").audio.Play();
					GameObject.Find("cutter").GetComponent<tk2dSpriteAnimator>().Play();
					iTween.MoveTo(GameObject.Find("zoomednail_4"), iTween.Hash("y", -7.23f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
					iscutter4=true;
					FlagCut();	
					AllCut();
				}
			}
		}
		
		if(GameObject.Find("cutter").transform.position.x >= -2.124696 && GameObject.Find("cutter").transform.position.x <= -1.724696)
		{
			if(GameObject.Find("cutter").transform.position.y > -2.627966 && GameObject.Find("cutter").transform.position.y < -2.227966)
			{	
				if(!iscutter5)
				{
					GameObject.Find("sound_cut").audio.Play();
					GameObject.Find("cutter").GetComponent<tk2dSpriteAnimator>().Play();
					iTween.MoveTo(GameObject.Find("zoomednail_5"), iTween.Hash("y", -7.23f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
					iscutter5=true;
					FlagCut();	
					AllCut();
				}
			}
		}
		
		if(GameObject.Find("cutter").transform.position.x >= -0.22883971 && GameObject.Find("cutter").transform.position.x <= 0.17116029)
		{
			if(GameObject.Find("cutter").transform.position.y > -2.724514 && GameObject.Find("cutter").transform.position.y < -2.324514)
			{	
				if(!iscutter6)
				{
					GameObject.Find("sound_cut").audio.Play();
					GameObject.Find("cutter").GetComponent<tk2dSpriteAnimator>().Play();
					iTween.MoveTo(GameObject.Find("zoomednail_6"), iTween.Hash("y", -7.23f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
					iscutter6=true;
					FlagCut();
					AllCut();
				}
			}
		}
		
		if(GameObject.Find("cutter").transform.position.x >= 0.1924618 && GameObject.Find("cutter").transform.position.x <= 0.5924618)
		{
			if(GameObject.Find("cutter").transform.position.y > -2.856171 && GameObject.Find("cutter").transform.position.y < -2.456171)
			{	
				if(!iscutter7)
				{
					GameObject.Find("sound_cut").audio.Play();
					GameObject.Find("cutter").GetComponent<tk2dSpriteAnimator>().Play();
					iTween.MoveTo(GameObject.Find("zoomednail_7"), iTween.Hash("y", -7.23f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
					iscutter7=true;
					FlagCut();	
					AllCut();
				}
			}
		}
		
		if(GameObject.Find("cutter").transform.position.x >= 0.5259921 && GameObject.Find("cutter").transform.position.x <= 0.9259921)
		{
			if(GameObject.Find("cutter").transform.position.y > -3.005382 && GameObject.Find("cutter").transform.position.y < -2.605382)
			{	
				if(!iscutter8)
				{
					GameObject.Find("sound_cut").audio.Play();
					GameObject.Find("cutter").GetComponent<tk2dSpriteAnimator>().Play();
					iTween.MoveTo(GameObject.Find("zoomednail_8"), iTween.Hash("y", -7.23f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
					iscutter8=true;
					FlagCut();	
					AllCut();
				}
			}
		}
		
		if(GameObject.Find("cutter").transform.position.x >= 0.903408 && GameObject.Find("cutter").transform.position.x <= 1.303408)
		{
			if(GameObject.Find("cutter").transform.position.y > -3.022936 && GameObject.Find("cutter").transform.position.y < -2.622936)
			{	
				if(!iscutter9)
				{
					GameObject.Find("sound_cut").audio.Play();
					GameObject.Find("cutter").GetComponent<tk2dSpriteAnimator>().Play();
					iTween.MoveTo(GameObject.Find("zoomednail_9"), iTween.Hash("y", -7.23f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
					iscutter9=true;
					FlagCut();	
					AllCut();
				}
			}

		}
		
		// Cutter boxes 9 and 10 also share a y band, with x overlapping between 1.219384 and
		// 1.303408.
		if(GameObject.Find("cutter").transform.position.x >= 1.219384 && GameObject.Find("cutter").transform.position.x <= 1.619384)
		{
			if(GameObject.Find("cutter").transform.position.y > -3.022936 && GameObject.Find("cutter").transform.position.y < -2.622936)
			{	
				if(!iscutter10)
				{
					GameObject.Find("sound_cut").audio.Play();
					GameObject.Find("cutter").GetComponent<tk2dSpriteAnimator>().Play();
					iTween.MoveTo(GameObject.Find("zoomednail_10"), iTween.Hash("y", -7.23f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
					iscutter10=true;
					FlagCut();	
					AllCut();
				}
			}
		}
		
		
		// Dirt zones mirror the buffer and cutter layout; the first entry into a box hides that
		// nail's zoomed dirt sprite.
		if(GameObject.Find("dirt").transform.position.x >= -1.351993 && GameObject.Find("dirt").transform.position.x <= -0.951993)
		{
			if(GameObject.Find("dirt").transform.position.y > -1.1541891 && GameObject.Find("dirt").transform.position.y < -0.7541891)
			{
				if(!isdirt1)
				{
					GameObject.Find("zommeddirt_1").transform
					.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
					isdirt1=true;
					// Flagdirt comes before Alldirt for the same reason as in the cutter zones:
					// Alldirt shows the nail pointer on the tenth zone, and Flagdirt run
					// afterwards would hide it.
					Flagdirt();	
					Alldirt();
				}
			}
		}
		
		if(GameObject.Find("dirt").transform.position.x >= -1.322498 && GameObject.Find("dirt").transform.position.x <= -0.922498)
		{
			if(GameObject.Find("dirt").transform.position.y > -1.404899 && GameObject.Find("dirt").transform.position.y < -1.004899)
			{
				if(!isdirt2)
				{
					GameObject.Find("zommeddirt_2").transform
						.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
					isdirt2=true;
					Flagdirt();	
					Alldirt();
				}
			}
		}
		
		if(GameObject.Find("dirt").transform.position.x >= -1.285629 && GameObject.Find("dirt").transform.position.x <= -0.885629)
		{
			if(GameObject.Find("dirt").transform.position.y > -1.780964 && GameObject.Find("dirt").transform.position.y < -1.380964)
			{
				if(!isdirt3)
				{
					GameObject.Find("zommeddirt_3").transform
						.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
					isdirt3=true;
					Flagdirt();	
					Alldirt();
				}
			}
		}
		
		if(GameObject.Find("dirt").transform.position.x >= -1.1897687 && GameObject.Find("dirt").transform.position.x <= -0.7897687)
		{
			if(GameObject.Find("dirt").transform.position.y > -2.142281 && GameObject.Find("dirt").transform.position.y < -1.742281)
			{
				if(!isdirt4)
				{
					GameObject.Find("zommeddirt_4").transform
						.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
					isdirt4=true;
					Flagdirt();	
					Alldirt();
				}
			}
		}
		
		if(GameObject.Find("dirt").transform.position.x >= -1.0201708 && GameObject.Find("dirt").transform.position.x <= -0.6201708)
		{
			if(GameObject.Find("dirt").transform.position.y > -2.584711 && GameObject.Find("dirt").transform.position.y < -2.184711)
			{
				if(!isdirt5)
				{
					GameObject.Find("zommeddirt_5").transform
						.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
					isdirt5=true;
					Flagdirt();
					Alldirt();
				}
			}
		}
		
		if(GameObject.Find("dirt").transform.position.x >= 0.7864159 && GameObject.Find("dirt").transform.position.x <= 1.1864159)
		{
			if(GameObject.Find("dirt").transform.position.y > -2.643702 && GameObject.Find("dirt").transform.position.y < -2.243702)
			{
				if(!isdirt6)
				{
					GameObject.Find("zommeddirt_6").transform
						.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
					isdirt6=true;
					Flagdirt();	
					Alldirt();
				}
			}
		}
		
		if(GameObject.Find("dirt").transform.position.x >= 1.221471 && GameObject.Find("dirt").transform.position.x <= 1.621471)
		{
			if(GameObject.Find("dirt").transform.position.y > -2.791178 && GameObject.Find("dirt").transform.position.y < -2.391178)
			{
				if(!isdirt7)
				{
					GameObject.Find("zommeddirt_7").transform
						.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
					isdirt7=true;
					Flagdirt();	
					Alldirt();
				}
			}
		}
		
		if(GameObject.Find("dirt").transform.position.x >= 1.560667 && GameObject.Find("dirt").transform.position.x <= 1.960667)
		{
			if(GameObject.Find("dirt").transform.position.y > -2.923907 && GameObject.Find("dirt").transform.position.y < -2.523907)
			{
				if(!isdirt8)
				{
					GameObject.Find("zommeddirt_8").transform
						.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
					isdirt8=true;
					Flagdirt();
					Alldirt();
				}
			}
		}
		
		if(GameObject.Find("dirt").transform.position.x >= 1.907237 && GameObject.Find("dirt").transform.position.x <= 2.307237)
		{
			if(GameObject.Find("dirt").transform.position.y > -2.909159 && GameObject.Find("dirt").transform.position.y < -2.509159)
			{
				if(!isdirt9)
				{
					GameObject.Find("zommeddirt_9").transform
						.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
					isdirt9=true;
					Flagdirt();	
					Alldirt();
				}
			}
		}
		
		if(GameObject.Find("dirt").transform.position.x >= 2.205659 && GameObject.Find("dirt").transform.position.x <= 2.605659)
		{
			if(GameObject.Find("dirt").transform.position.y > -2.93549 && GameObject.Find("dirt").transform.position.y < -2.53549)
			{
				if(!isdirt10)
				{
					GameObject.Find("zommeddirt_10").transform
						.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
					isdirt10=true;
					Flagdirt();
					Alldirt();
				}
			}
		}
		
		
		
		// The towel stage is complete once both water halves are dried. Clearing istowel1 stops
		// this block from repeating, and the towel-1 zone cannot set it again because it also
		// needs alpha_shower_1 above 0, which has just reached 0 or below. The zoomed view then
		// slides to x 0 and the dirt tool arrives at y -3.090723.
		if(istowel1==true&&istowel2==true)
		{
			playSparkles();
			
			iTween.MoveTo(GameObject.Find("zoomed"), iTween.Hash("x", 0.0f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
			
			
			istowel1=false;
			// Each retired tool loses its DragSpa component before it is tweened down to y -7.23.
			Destroy(GameObject.Find("towel").GetComponent<DragSpa>());
			iTween.MoveTo(GameObject.Find("towel"), iTween.Hash("y", -7.23f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
			iTween.MoveTo(GameObject.Find("dirt"), iTween.Hash("y", -3.090723f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
			
		}
		
		// The cream-blot stage is complete. Clearing iscream1 ends this block, and the cream_blot1
		// zone cannot set it again because it requires alpha_creamblot_1 above 0. Both blots then
		// drop away, the sponge arrives and the feet pointer pulses again.
		if(iscream1==true&&iscream2==true)
		{
			iscream1=false;
			GameManager.Instance.pointer_feet.SetActive(true);
			Utils.ZoomInOutModifier(GameManager.Instance.pointer_feet,.5f,1.1f,1.1f,1.1f);
			iTween.MoveTo(GameObject.Find("cream_blot1"), iTween.Hash("y", -7.23f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
			iTween.MoveTo(GameObject.Find("cream_blot2"), iTween.Hash("y", -7.23f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
			iTween.MoveTo(GameObject.Find("sponge") , iTween.Hash("y", -3.090723f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
			playSparkles();
		}
		
		
		// This is the final stage. Once both feet are sponged clean, playfinalSparkles and three
		// star animations run, the cream blots lose DragSpa, the sponge leaves, and the forward
		// button appears with the pointer pulse. Clearing issponge1 stops the block from running
		// again.
		if(issponge1==true&&issponge2==true)
		{
			issponge1=false;
			
			playfinalSparkles();
			
			GameObject.Find("stars11").GetComponent<tk2dSpriteAnimator>().Play();
			GameObject.Find("stars12").GetComponent<tk2dSpriteAnimator>().Play();
			GameObject.Find("stars13").GetComponent<tk2dSpriteAnimator>().Play();
			Destroy(GameObject.Find("cream_blot1").GetComponent<DragSpa>());
			Destroy(GameObject.Find("cream_blot2").GetComponent<DragSpa>());
			iTween.MoveTo(GameObject.Find("sponge"), iTween.Hash("y", -7.23f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
			
			GameManager.Instance.forward.SetActive(true);
			
			Utils.ZoomInOutModifier(GameManager.Instance.forward,.5f,1.1f,1.1f,1.1f);
		}
		
		
		// The blot stage is complete. Unlike the other completion blocks, this one keeps running
		// every frame until alpha_scrub_1 reaches 0, and its DragSpa removals and tween calls
		// repeat on each of those frames. Each pass lowers the scrub layer by 0.003 and raises
		// both shower alphas by the same step. The blot-1 rub left alpha_scrub_1 near 1, so the
		// fade takes about 333 frames and ends with the shower alphas near 1.
		if(isscrub1==true&&isscrub2==true)
		{
			Destroy(GameObject.Find("blot1").GetComponent<DragSpa>());
			Destroy(GameObject.Find("blot2").GetComponent<DragSpa>());
			iTween.MoveTo(GameObject.Find("blot1"), iTween.Hash("y", -7.23f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
			iTween.MoveTo(GameObject.Find("blot2"), iTween.Hash("y", -7.23f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
			iTween.MoveTo(GameObject.Find("tub") , iTween.Hash("y", -0.92f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
			// Both scrub_feet sprites take alpha_scrub_1, so the second foot fades on the first
			// foot's counter. alpha_scrub_2 is not read here.
			if(alpha_scrub_1>0.0f)
			{
				
				alpha_scrub_1-=0.003f;
				
				alpha_shower_2+=0.003f;
				alpha_shower_1+=0.003f;
				
				GameObject.Find("scrub_feet2").transform
					.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_scrub_1);
				
				GameObject.Find("scrub_feet1").transform
					.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_scrub_1);
				
				// Calling Play on an AudioSource that is already playing restarts it, so this
				// check lets the water clip run on while the block repeats every frame.
				if(!GameObject.Find("sound_water").audio.isPlaying)
				{
					GameObject.Find("sound_water").audio.Play();
				}
				
				GameObject.Find("water1").transform
					.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_shower_2);
				
				GameObject.Find("water2").transform
					.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_shower_2);
				
				GameObject.Find("water3").transform
					.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_shower_2);
				
				
				GameObject.Find("water4").transform
					.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_shower_2);
				
				GameObject.Find("water5").transform
					.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_shower_2);
				
				GameObject.Find("water6").transform
					.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_shower_2);
				
				// When the scrub counter crosses zero, the tub leaves, the towel comes in at y
				// -2.99, and isscrub1 is cleared so this block stops from the next frame on.
				if(alpha_scrub_1<=0.0f)
				{
					
					playSparkles();
					
					GameObject.Find("sound_water").audio.Stop();
					
					iTween.MoveTo(GameObject.Find("tub"), iTween.Hash("y", -7.23f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
					
					iTween.MoveTo(GameObject.Find("towel"), iTween.Hash("y", -2.99f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
					
					isscrub1=false;
					
					GameManager.Instance.pointer_feet.SetActive(true);
					
					Utils.ZoomInOutModifier(GameManager.Instance.pointer_feet,.5f,1.1f,1.1f,1.1f);
				}
			}
		}
		
		
		// The soap stage is complete. The soap retires, the brush arrives at y -3.090723 and the
		// feet pointer pulses. Clearing issoap1 lasts, because the soap-1 zone needs alpha_dirt_1
		// above 0 and that counter has already run out.
		if(issoap1==true&&issoap2==true)
		{
			
			playSparkles();
			
			Destroy(GameObject.Find("soap").GetComponent<DragSpa>());
			iTween.MoveTo(GameObject.Find("soap"), iTween.Hash("y", -7.23f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
			iTween.MoveTo(GameObject.Find("brush") , iTween.Hash("y", -3.090723f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
			issoap1=false;
			
			GameManager.Instance.pointer_feet.SetActive(true);
			
			Utils.ZoomInOutModifier(GameManager.Instance.pointer_feet,.5f,1.1f,1.1f,1.1f);
			
		}
		
		
		// The brush stage is complete. The tap pointer is shown instead of the feet pointer,
		// because the next step is scrub(), which Update never calls. Clearing isbrush1 lasts,
		// because the brush-1 zone needs alpha_soap_1 above 0.
		if(isbrush1==true&&isbrush2==true)
		{
			
			playSparkles();
			
			Destroy(GameObject.Find("brush").GetComponent<DragSpa>());
			
			iTween.MoveTo(GameObject.Find("brush"), iTween.Hash("y", -7.23f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
			
			iTween.MoveTo(GameObject.Find("scrub") , iTween.Hash("y", -3.090723f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
			
			isbrush1=false;
			
			GameManager.Instance.pointer_tap.SetActive(true);
			
			Utils.ZoomInOutModifier(GameManager.Instance.pointer_tap,.5f,1.1f,1.1f,1.1f);
			
			
		}
		
		
		// On Android, the Escape key (the device back button) loads scene index 2 at once, from
		// any stage.
		if (Application.platform == RuntimePlatform.Android)
		{
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				Application.LoadLevel(2);
			}
		}
		
		
		
		// Sponge zone 2 spans x 0.717381 to 2.717381 and y -2.6563001 to 0.3436999. Each frame,
		// alpha_cream_2 drops by 0.008, so a coat built up to about 1 by the cream blot takes
		// about 125 frames to wipe.
		if(GameObject.Find("sponge").transform.position.x >= 0.717381 && GameObject.Find("sponge").transform.position.x <= 2.717381)
		{
			if(GameObject.Find("sponge").transform.position.y > -2.6563001 && GameObject.Find("sponge").transform.position.y < 0.3436999)
			{
				if(!issponge2)
				{
					
					GameManager.Instance.pointer_feet.SetActive(false);
					
					if(!GameObject.Find("sound_towel").audio.isPlaying)
					{
						GameObject.Find("sound_towel").audio.Play();
					}
					
					if(alpha_cream_2>0.0f)
					{
						// Every step is per frame and not scaled by Time.deltaTime, so the real
						// time a wipe takes varies with frame rate.
						alpha_cream_2-=0.008f;
						GameObject.Find("cream_feet2").transform
							.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_cream_2);
						
						if(alpha_cream_2<=0.0f)
						{
							GameObject.Find("sound_towel").audio.Stop();
							
							issponge2=true;
						}
					}
				}
			}
		}
		
		
		// Zone 1's outer test also requires alpha_cream_1 above 0. The sponge therefore does
		// nothing there (no bubbles, no sound) until cream_blot1 has built up cream, and nothing
		// once it has been wiped.
		if(GameObject.Find("sponge").transform.position.x >= -0.4600267 && GameObject.Find("sponge").transform.position.x <= 1.5399733)
		{
			if(GameObject.Find("sponge").transform.position.y > -1.93359782 && GameObject.Find("sponge").transform.position.y < 1.06640218)
			{				
				if(!issponge1 && alpha_cream_1>0.0f)
				{
					
					GameManager.Instance.pointer_feet.SetActive(false);
					
					GameObject.Find("bubbles").GetComponent<ParticleSystem>().Play();
					
					if(!GameObject.Find("sound_towel").audio.isPlaying)
					{
						GameObject.Find("sound_towel").audio.Play();
					}
					
					if(alpha_cream_1>0.0f)
					{
						alpha_cream_1-=0.008f;
						GameObject.Find("cream_feet1").transform
							.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_cream_1);
						
						if(alpha_cream_1<=0.0f)
						{
							GameObject.Find("sound_towel").audio.Stop();
							
							issponge1=true;
						}
					}
				}
			}
		}
		
		// Soap zone 2 turns dirt into lather: alpha_dirt_2 falls and alpha_soap_2 rises by 0.008
		// each frame. When the dirt reaches 0 after about 125 frames, the lather is near 1, ready
		// for the brush-2 zone to wipe down.
		if(GameObject.Find("soap").transform.position.x >= 0.637667 && GameObject.Find("soap").transform.position.x <= 2.637667)
		{
			if(GameObject.Find("soap").transform.position.y > -2.5431356 && GameObject.Find("soap").transform.position.y < 0.4568644)
			{
				if(!issoap2)
				{
					
					GameManager.Instance.pointer_feet.SetActive(false);
					
					Utils.ZoomInOutModifier(GameManager.Instance.pointer_feet,.5f,1.1f,1.1f,1.1f);
					
					GameObject.Find("bubbles").GetComponent<ParticleSystem>().Play();
					
					if(!GameObject.Find("sound_soap").audio.isPlaying)
					{
						GameObject.Find("sound_soap").audio.Play();
					}
					
					if(alpha_dirt_2>0.0f)
					{
						alpha_dirt_2-=0.008f;
						
						alpha_soap_2+=0.008f;
						
						GameObject.Find("dirt_feet2").transform
							.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_dirt_2);
						
						GameObject.Find("soap_feet2").transform
							.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_soap_2);
						
						if(alpha_dirt_2<=0.0f)
						{
							issoap2=true;
							
						}
						
						
					}
				}
			}
		}
		
		// Soap zone 1 has the same size as zone 2 but sits about 1.31 units further left and 0.60
		// higher. The two overlap for x from 0.637667 to 1.3260989 and y from -1.93985248 to
		// 0.4568644, so soap held there works on both feet at once.
		if(GameObject.Find("soap").transform.position.x >= -0.6739011 && GameObject.Find("soap").transform.position.x <= 1.3260989)
		{
			if(GameObject.Find("soap").transform.position.y > -1.93985248 && GameObject.Find("soap").transform.position.y < 1.06014752)
			{	
				if(!issoap1 && alpha_dirt_1>0.0f)
				{
					
					GameManager.Instance.pointer_feet.SetActive(false);
					
					GameObject.Find("bubbles").GetComponent<ParticleSystem>().Play();
					
					if(!GameObject.Find("sound_soap").audio.isPlaying)
					{
						GameObject.Find("sound_soap").audio.Play();
					}
					
					if(alpha_dirt_1>0.0f)
					{
						alpha_dirt_1-=0.008f;
						
						alpha_soap_1+=0.008f;
						
						GameObject.Find("dirt_feet1").transform
							.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_dirt_1);
						
						GameObject.Find("soap_feet1").transform
							.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_soap_1);
						
						if(alpha_dirt_1<=0.0f)
						{
							issoap1=true;
							
						}
						
						
					}
				}
			}
		}
		
		// The brush zones reuse the soap zones' exact bounds. Brush 2 lowers alpha_soap_2 by 0.008
		// per frame, and at zero it stops the brush bubbles and scrub sound before setting its
		// flag.
		if(GameObject.Find("brush").transform.position.x >= 0.637667 && GameObject.Find("brush").transform.position.x <= 2.637667)
		{
			if(GameObject.Find("brush").transform.position.y > -2.5431356 && GameObject.Find("brush").transform.position.y < 0.4568644)
			{
				if(!isbrush2)
				{
					GameManager.Instance.pointer_feet.SetActive(false);
					
					
					GameObject.Find("brush_bubbles").GetComponent<ParticleSystem>().Play();
					
					if(!GameObject.Find("sound_scrub").audio.isPlaying)
					{
						GameObject.Find("sound_scrub").audio.Play();
					}
					
					if(alpha_soap_2>0.0f)
					{
						alpha_soap_2-=0.008f;
						GameObject.Find("soap_feet2").transform
							.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_soap_2);
						
						if(alpha_soap_2<=0.0f)
						{
							GameObject.Find("sound_scrub").audio.Stop();
							GameObject.Find("brush_bubbles").GetComponent<ParticleSystem>().Stop();
							isbrush2=true;
							
						}
					}
				}
			}
		}
		
		if(GameObject.Find("brush").transform.position.x >= -0.6739011 && GameObject.Find("brush").transform.position.x <= 1.3260989)
		{
			if(GameObject.Find("brush").transform.position.y > -1.93985248 && GameObject.Find("brush").transform.position.y < 1.06014752)
			{
				// The alpha_soap_1 guard keeps the brush inert on the first foot until soap has
				// laid lather there. It also stops isbrush1 from being set again after the brush
				// completion block clears it.
				if(!isbrush1 && alpha_soap_1>0.0f)
				{
					GameManager.Instance.pointer_feet.SetActive(false);
					
					GameObject.Find("brush_bubbles").GetComponent<ParticleSystem>().Play();
					GameObject.Find("bubbles").GetComponent<ParticleSystem>().Play();
					
					if(!GameObject.Find("sound_scrub").audio.isPlaying)
					{
						GameObject.Find("sound_scrub").audio.Play();
					}
					
					if(alpha_soap_1>0.0f)
					{
						alpha_soap_1-=0.008f;
						
						GameObject.Find("soap_feet1").transform
							.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_soap_1);
						
						if(alpha_soap_1<=0.0f)
						{
							GameObject.Find("brush_bubbles").GetComponent<ParticleSystem>().Stop();
							
							GameObject.Find("sound_scrub").audio.Stop();
							isbrush1=true;
							
						}
					}
				}
			}
		}
		
		// Each blot zone trades the blot sprite's own alpha for the scrub layer's alpha, 0.008 per
		// frame each, so the blot fades out while the scrub appears. blot2's zone is 2 units tall,
		// one unit less than the soap zone at the same x.
		if(GameObject.Find("blot2").transform.position.x >= 0.637667 && GameObject.Find("blot2").transform.position.x <= 2.637667)
		{
			if(GameObject.Find("blot2").transform.position.y > -1.5431356 && GameObject.Find("blot2").transform.position.y < 0.4568644)
			{
				if(!isscrub2)
				{
					
					GameManager.Instance.pointer_feet.SetActive(false);
					
					if(!GameObject.Find("sound_soap").audio.isPlaying)
					{
						GameObject.Find("sound_soap").audio.Play();
					}
					
					if(alpha_blot_2>0.0f)
					{
						alpha_blot_2-=0.008f;
						
						alpha_scrub_2+=0.008f;
						
						GameObject.Find("blot2").transform
							.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_blot_2);
						
						GameObject.Find("scrub_feet2").transform
							.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_scrub_2);
						
						if(alpha_blot_2<=0.0f)
						{
							
							GameObject.Find("sound_soap").audio.Stop();
							
							isscrub2=true;
							
							
							
						}
					}
				}
			}
		}
		
		// The blot-1 zone is 1.6 units wide and 2 tall. Setting isscrub1 here, together with
		// isscrub2, starts the tub fade in Update, which clears isscrub1 again when it finishes.
		if(GameObject.Find("blot1").transform.position.x >= -0.1273086 && GameObject.Find("blot1").transform.position.x <= 1.4726914)
		{
			if(GameObject.Find("blot1").transform.position.y > -0.94109619 && GameObject.Find("blot1").transform.position.y < 1.05890381)
			{
				if(!isscrub1)
				{
					GameManager.Instance.pointer_feet.SetActive(false);
					
					if(!GameObject.Find("sound_soap").audio.isPlaying)
					{
						GameObject.Find("sound_soap").audio.Play();
					}
					
					if(alpha_blot_1>0.0f)
					{
						alpha_blot_1-=0.008f;
						
						alpha_scrub_1+=0.008f;
						
						GameObject.Find("blot1").transform
							.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_blot_1);
						
						GameObject.Find("scrub_feet1").transform
							.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_scrub_1);
						
						if(alpha_blot_1<=0.0f)
						{
							
							GameObject.Find("sound_soap").audio.Stop();
							
							isscrub1=true;
						}
					}
				}
			}
		}
		
		// cream_blot2 uses the same bounds as blot2. It trades alpha_creamblot_2 for alpha_cream_2
		// and builds up the cream layer that sponge zone 2 later removes.
		if(GameObject.Find("cream_blot2").transform.position.x >= 0.637667 && GameObject.Find("cream_blot2").transform.position.x <= 2.637667)
		{
			if(GameObject.Find("cream_blot2").transform.position.y > -1.5431356 && GameObject.Find("cream_blot2").transform.position.y < 0.4568644)
			{
				if(!iscream2)
				{
					GameManager.Instance.pointer_feet.SetActive(false);
					
					if(!GameObject.Find("sound_soap").audio.isPlaying)
					{
						GameObject.Find("sound_soap").audio.Play();
					}
					
					if(alpha_creamblot_2>0.0f)
					{
						alpha_creamblot_2-=0.008f;
						
						alpha_cream_2+=0.008f;
						
						GameObject.Find("cream_blot2").transform
							.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_creamblot_2);
						

						GameObject.Find("cream_feet2").transform
							.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_cream_2);
						
						
						if(alpha_creamblot_2<=0.0f)
						{
							
							GameObject.Find("sound_soap").audio.Stop();
							
							iscream2=true;
							
							
							
						}
					}
				}
			}
		}
		
		// The extra alpha_creamblot_1 guard stops iscream1 from being set again after the cream
		// completion block clears it.
		if(GameObject.Find("cream_blot1").transform.position.x >= -0.1273086 && GameObject.Find("cream_blot1").transform.position.x <= 1.4726914)
		{
			if(GameObject.Find("cream_blot1").transform.position.y > -0.94109619 && GameObject.Find("cream_blot1").transform.position.y < 1.05890381)
			{
				if(!iscream1 && alpha_creamblot_1>0.0f)
				{
					GameManager.Instance.pointer_feet.SetActive(false);
					
					if(!GameObject.Find("sound_soap").audio.isPlaying)
					{
						GameObject.Find("sound_soap").audio.Play();
					}
					
					if(alpha_creamblot_1>0.0f)
					{
						alpha_creamblot_1-=0.008f;
						
						alpha_cream_1+=0.008f;
						
						GameObject.Find("cream_blot1").transform
							.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_creamblot_1);

						GameObject.Find("cream_feet1").transform
							.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_cream_1);
						
						if(alpha_creamblot_1<=0.0f)
						{
							
							GameObject.Find("sound_soap").audio.Stop();
							
							iscream1=true;
						}
					}
				}
			}
		}
		
		
		// Towel zone 1 dries water1-3 only while alpha_shower_1 is above 0, that is, after the tub
		// fade has raised it. The towel arrives at y -2.99, below this zone's lower bound of
		// -1.05282784, so nothing happens until the player drags it up.
		if(GameObject.Find("towel").transform.position.x >= -0.6951011 && GameObject.Find("towel").transform.position.x <= 1.3048989)
		{
			if(GameObject.Find("towel").transform.position.y > -1.05282784 && GameObject.Find("towel").transform.position.y < 0.94717216)
			{
				if(!istowel1 && alpha_shower_1>0.0f)
				{
					if(!GameObject.Find("sound_towel").audio.isPlaying)
					{
						GameObject.Find("sound_towel").audio.Play();
					}
					
					if(alpha_shower_1>0.0f)
					{
						alpha_shower_1-=0.008f;
						
						GameObject.Find("water1").transform
							.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_shower_1);
						
						GameObject.Find("water2").transform
							.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_shower_1);
						
						GameObject.Find("water3").transform
							.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_shower_1);
						
						if(alpha_shower_1<=0.0f)
						{
							istowel1=true;
						}
					}
				}
			}
		}
		
		// Towel zone 2 dries water4-6 from alpha_shower_2, which the tub fade left near 1, so it
		// takes about 125 frames of contact at 0.008 per frame.
		if(GameObject.Find("towel").transform.position.x >= 0.583223 && GameObject.Find("towel").transform.position.x <= 2.583223)
		{
			if(GameObject.Find("towel").transform.position.y > -1.7236641 && GameObject.Find("towel").transform.position.y < 0.2763359)
			{				
				if(!istowel2)
				{
					GameManager.Instance.pointer_feet.SetActive(false);
					
					if(!GameObject.Find("sound_towel").audio.isPlaying)
					{
						GameObject.Find("sound_towel").audio.Play();
					}
					
					if(alpha_shower_2>0.0f)
					{
						alpha_shower_2-=0.008f;
						
						GameObject.Find("water4").transform
							.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_shower_2);
						
						GameObject.Find("water5").transform
							.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_shower_2);
						
						GameObject.Find("water6").transform
							.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,alpha_shower_2);
						
						if(alpha_shower_2<=0.0f)
						{
							istowel2=true;
							
						}
					}
				}
			}
		}
		
	}
	
	private void OnAnimationComplete (tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		
	}
	
	
	/// <summary>
	/// Reward effect shared by every completed stage. It plays the sparkle sound and the sparkles1
	/// emitter at sorting order 100, above the bubbles at 51. A stage that completes while the
	/// sound is still playing restarts the clip.
	/// </summary>
	private void playSparkles()
	{
		GameObject.Find("sound_sparkles").audio.Play();

		GameObject.Find("sparkles1").GetComponent<ParticleSystem> ();
		GameObject.Find("sparkles1").renderer.sortingOrder=100;
		GameObject.Find("sparkles1").GetComponent<ParticleSystem> ().Play();


	}
	
	/// <summary>
	/// Plays the button click, then loads scene build index 3.
	/// </summary>
	private void restore()
	{
		GameObject.Find("btnpress").audio.Play();
		
		Application.LoadLevel(3);
	}
	
	/// <summary>
	/// Destroys the in_game_sound object before loading scene index 1; the other scene changes in
	/// this class leave that object in place.
	/// </summary>
	private void home()
	{
		GameObject.Find("btnpress").audio.Play();
		
		Destroy(GameObject.Find("in_game_sound"));
		
		Application.LoadLevel(1);
	}
	
	
	/// <summary>
	/// Clears GameManager's isdialog_open flag and plays the click before loading scene index 4.
	/// </summary>
	private void next()
	{
		GameManager.Instance.isdialog_open=false;
		GameObject.Find("btnpress").audio.Play();
		Application.LoadLevel(4);
	}
	
	/// <summary>
	/// Starts the blot stage. It hides the tap pointer, pulses the feet pointer, makes both blots
	/// opaque and adds DragSpa to each, then sends the scrub tool down to y -7.23. From here on,
	/// Update's blot zones track the progress.
	/// </summary>
	private void scrub()
	{
		GameObject.Find("sound_cream").audio.Play();
		
		GameManager.Instance.pointer_tap.SetActive(false);
		
		GameManager.Instance.pointer_feet.SetActive(true);
		
		Utils.ZoomInOutModifier(GameManager.Instance.pointer_feet,.5f,1.1f,1.1f,1.1f);
		
		GameObject.Find("blot1").transform
			.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1.0f);
		
		GameObject.Find("blot2").transform
			.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1.0f);
		
		// DragSpa is added here and removed again in the blot completion block.
		GameObject.Find("blot1").AddComponent<DragSpa>();
		
		GameObject.Find("blot2").AddComponent<DragSpa>();
		
		iTween.MoveTo(GameObject.Find("scrub"), iTween.Hash("y", -7.23f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
	}
	
	/// <summary>
	/// Starts the cream stage the same way scrub() starts the blot stage: it makes both cream blots
	/// opaque and adds DragSpa to each, then tweens the cream tool away. Update's cream-blot zones
	/// then take over.
	/// </summary>
	private void cream()
	{
		GameObject.Find("sound_cream").audio.Play();
		
		GameManager.Instance.pointer_tap.SetActive(false);
		GameManager.Instance.pointer_feet.SetActive(true);
		
		Utils.ZoomInOutModifier(GameManager.Instance.pointer_feet,.5f,1.1f,1.1f,1.1f);
		
		GameObject.Find("cream_blot1").transform
			.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1.0f);
		
		GameObject.Find("cream_blot2").transform
			.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1.0f);
		
		GameObject.Find("cream_blot1").AddComponent<DragSpa>();
		
		GameObject.Find("cream_blot2").AddComponent<DragSpa>();
		
		iTween.MoveTo(GameObject.Find("cream"), iTween.Hash("y", -7.23f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
	}
	
	
	/// <summary>
	/// Called after every first entry into a dirt zone, but it acts only once all ten flags are
	/// set. Each zone calls it once, so the body runs at most once, on the tenth distinct zone. It
	/// then retires the dirt tool, brings in the cutter and shows the nail pointer.
	/// </summary>
	private void Alldirt()
	{
		if(isdirt1==true&&isdirt2==true&&isdirt3==true&&isdirt4==true&&isdirt5==true&&isdirt6==true&&isdirt7==true&&isdirt8==true&&isdirt9==true&&isdirt10==true)
		{
			playSparkles();
		
			Destroy(GameObject.Find("dirt").GetComponent<DragSpa>());
			iTween.MoveTo(GameObject.Find("dirt"), iTween.Hash("y", -7.23f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
			iTween.MoveTo(GameObject.Find("cutter"), iTween.Hash("y", -3.090723f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
			
			GameManager.Instance.pointer_nail.SetActive(true);
			
			Utils.ZoomInOutModifier(GameManager.Instance.pointer_nail,.5f,1.1f,1.1f,1.1f);
		}
	}
	
	/// <summary>
	/// Hides the nail pointer once any dirt flag is set. Every call follows a flag being set, so
	/// the test passes at each call site.
	/// </summary>
	private void Flagdirt()
	{
		if(isdirt1==true||isdirt2==true||isdirt3==true||isdirt4==true||isdirt5==true||isdirt6==true||isdirt7==true||isdirt8==true||isdirt9==true||isdirt10==true)
		{
			GameManager.Instance.pointer_nail.SetActive(false);
		}
	}
	
	/// <summary>
	/// Same all-ten pattern as Alldirt: on the tenth distinct cut, it retires the cutter, brings in
	/// the buffer and shows the nail pointer again for the buffer stage.
	/// </summary>
	private void AllCut()
	{
		if(iscutter1==true&&iscutter2==true&&iscutter3==true&&iscutter4==true&&iscutter5==true&&iscutter6==true&&iscutter7==true&&iscutter8==true&&iscutter9==true&&iscutter10==true)
		{
			playSparkles();
			
			Destroy(GameObject.Find("cutter").GetComponent<DragSpa>());
			iTween.MoveTo(GameObject.Find("cutter"), iTween.Hash("y", -7.23f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
			iTween.MoveTo(GameObject.Find("buffer"), iTween.Hash("y", -3.090723f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
			
			GameManager.Instance.pointer_nail.SetActive(true);
			
			Utils.ZoomInOutModifier(GameManager.Instance.pointer_nail,.5f,1.1f,1.1f,1.1f);
		}
	}
	
	/// <summary>
	/// Hides the nail pointer once any cutter flag is set; as with Flagdirt, it runs only after a
	/// flag has just been set.
	/// </summary>
	private void FlagCut()
	{
		if(iscutter1==true||iscutter2==true||iscutter3==true||iscutter4==true||iscutter5==true||iscutter6==true||iscutter7==true||iscutter8==true||iscutter9==true||iscutter10==true)
		{
			GameManager.Instance.pointer_nail.SetActive(false);
		}
	}
	
	/// <summary>
	/// Runs once, on the tenth distinct buffer zone, and ends the nail section of the scene. It
	/// hides every nail, yellow and dirt sprite, drops the zoomed view and the buffer, and brings
	/// in the cream tool.
	/// </summary>
	private void Allbuff()
	{
		if(isbuffer1==true&&isbuffer2==true&&isbuffer3==true&&isbuffer4==true&&isbuffer5==true&&isbuffer6==true&&isbuffer7==true&&isbuffer8==true&&isbuffer9==true&&isbuffer10==true)
		{
			
			playSparkles();
			
			// The thirty nail, yellow and dirt sprites are hidden by setting their alpha to 0;
			// their GameObjects stay active.
			GameObject.Find("nail_1").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			GameObject.Find("nail_2").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			GameObject.Find("nail_3").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			GameObject.Find("nail_4").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			GameObject.Find("nail_5").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			GameObject.Find("nail_6").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			GameObject.Find("nail_7").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			GameObject.Find("nail_8").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			GameObject.Find("nail_9").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			GameObject.Find("nail_10").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			GameObject.Find("yellow_1").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			GameObject.Find("yellow_2").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			GameObject.Find("yellow_3").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			GameObject.Find("yellow_4").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			GameObject.Find("yellow_5").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			GameObject.Find("yellow_6").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			GameObject.Find("yellow_7").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			GameObject.Find("yellow_8").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			GameObject.Find("yellow_9").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			GameObject.Find("yellow_10").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			GameObject.Find("dirt_1").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			GameObject.Find("dirt_2").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			GameObject.Find("dirt_3").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			GameObject.Find("dirt_4").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			GameObject.Find("dirt_5").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			GameObject.Find("dirt_6").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			GameObject.Find("dirt_7").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			GameObject.Find("dirt_8").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			GameObject.Find("dirt_9").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			GameObject.Find("dirt_10").transform
				.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.0f);
			
			// Once the zoomed view drops, both the feet and tap pointers are shown, because the
			// next step is cream(), which Update never calls.
			iTween.MoveTo(GameObject.Find("zoomed"), iTween.Hash("y", -7.23f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
			
			
			GameManager.Instance.pointer_feet.SetActive(true);
			
			Utils.ZoomInOutModifier(GameManager.Instance.pointer_feet,.5f,1.1f,1.1f,1.1f);
			
			Destroy(GameObject.Find("buffer").GetComponent<DragSpa>());
			iTween.MoveTo(GameObject.Find("buffer"), iTween.Hash("y", -7.23f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
			iTween.MoveTo(GameObject.Find("cream"), iTween.Hash("y", -3.090723f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
			
			GameManager.Instance.pointer_tap.SetActive(true);
			
			Utils.ZoomInOutModifier(GameManager.Instance.pointer_tap,.5f,1.1f,1.1f,1.1f);
		}
	}
	/// <summary>
	/// Hides the nail pointer once any buffer flag is set. It is called after Allbuff, which does
	/// not touch that pointer, so the order does not matter here.
	/// </summary>
	private void Flagbuff()
	{
		if(isbuffer1==true||isbuffer2==true||isbuffer3==true||isbuffer4==true||isbuffer5==true||isbuffer6==true||isbuffer7==true||isbuffer8==true||isbuffer9==true||isbuffer10==true)
		{
			GameManager.Instance.pointer_nail.SetActive(false);
		}
	}
	
	/// <summary>
	/// Finale effect for the sponge stage. It plays the nice-job sound and three spark emitters,
	/// each at sorting order 100 like sparkles1.
	/// </summary>
	private void playfinalSparkles()
	{
		GameObject.Find("sound_nicejob").audio.Play();
		GameObject.Find("sparks1").GetComponent<ParticleSystem> ();
		GameObject.Find("sparks1").renderer.sortingOrder=100;
		GameObject.Find("sparks1").GetComponent<ParticleSystem> ().Play();
		GameObject.Find("sparks2").GetComponent<ParticleSystem> ();
		GameObject.Find("sparks2").renderer.sortingOrder=100;
		GameObject.Find("sparks2").GetComponent<ParticleSystem> ().Play();
		GameObject.Find("sparks3").GetComponent<ParticleSystem> ();
		GameObject.Find("sparks3").renderer.sortingOrder=100;
		GameObject.Find("sparks3").GetComponent<ParticleSystem> ().Play();
		
	}
}
