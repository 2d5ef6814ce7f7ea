/*
 * Static helpers used across scenes. They map positions from a 480 by 800 layout to the real
 * screen, loop a scale tween, tint 2D Toolkit sprites from a numbered palette, and clear the saved
 * LOCKED flags that LockInApps sets on the first launch.
 */
using UnityEngine;

public class Utils {
	
	/// <summary>
	/// Scales a coordinate from a 480-wide layout to Screen.width; on a 1080-wide screen, 240
	/// becomes 240/480*100 = 50, then 50/100*1080 = 540.
	/// </summary>
	public static float getX(float valX)
	{
		float retval = valX/480*100;
		return (retval/100)*Screen.width;
	}
	
	/// <summary>
	/// Works like getX against an 800-high layout; on a 1920-high screen, 200 gives 25 percent,
	/// which is 480.
	/// </summary>
	public static float getY(float valY)
	{
		float retval = valY/800*100;
		return (retval/100)*Screen.height;
	}
	
	/// <summary>
	/// This is an instance method, so it needs a Utils object; Escape is the key the Android back
	/// button reports.
	/// </summary>
	public bool isBackKeyPressed()
	{
		return Input.GetKeyDown(KeyCode.Escape);
	}
	
	/// <summary>
	/// Gives the same result as getX.
	/// </summary>
	public static float percX(float valX)
	{
		float retval = valX/480*100;
		return (retval/100)*Screen.width;
	}

	/// <summary>
	/// Gives the same result as getY.
	/// </summary>
	public static float percY(float valY)
	{
		float retval = valY/800*100;
		return (retval/100)*Screen.height;
	}

	/// <summary>
	/// Scales toward the given values over pTime seconds and, with pingPong looping, keeps scaling
	/// back and forth until the tween is stopped.
	/// </summary>
	public static void ZoomInOutModifier(GameObject pGameObject, float pTime, float pScaleValueX, float pScaleValueY, float pScaleValueZ)
	{
		iTween.ScaleTo(pGameObject, iTween.Hash("x", pScaleValueX, "y", pScaleValueY, "z", pScaleValueZ, "time", pTime, 
			"loopType", iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Tints a sprite by palette number; 0, and any number outside 1 to 15, leaves its colour
	/// unchanged.
	/// </summary>
	public static void setSpriteColor(tk2dSprite sprite, int colorNum)
	{
		if(colorNum == 0)
		{
			
		}
		else if(colorNum == 1)
		{
			//FDC0B1
			changeSpriteColor(sprite, 253, 192, 177);
		}
		else if(colorNum == 2)
		{
			//ED2A7A
			changeSpriteColor(sprite, 237, 42, 122);
		}
		else if(colorNum == 3)
		{
			//FAAF40
			changeSpriteColor(sprite, 250, 175, 64);
		}
		else if(colorNum == 4)
		{
			//009344
			changeSpriteColor(sprite, 0, 147, 68);
		}
		else if(colorNum == 5)
		{
			//C2B59B
			changeSpriteColor(sprite, 194, 181, 155);
		}
		else if(colorNum == 6)
		{
			//9E1F62
			changeSpriteColor(sprite, 158, 31, 98);
		}
		else if(colorNum == 7)
		{
			//5F3913
			changeSpriteColor(sprite, 95, 57, 19);
		}
		else if(colorNum == 8)
		{
			//252161
			changeSpriteColor(sprite, 37, 33, 97);
		}
		else if(colorNum == 9)
		{
			//221F1F
			changeSpriteColor(sprite, 34, 31, 31);
		}
		else if(colorNum == 10)
		{
			//39B549
			changeSpriteColor(sprite, 57, 181, 73);
		}
		else if(colorNum == 11)
		{
			//F05A29
			changeSpriteColor(sprite, 240, 90, 41);
		}
		else if(colorNum == 12)
		{
			//F8A1C1
			changeSpriteColor(sprite, 248, 161, 193);
		}
		else if(colorNum == 13)
		{
			//D80707
			changeSpriteColor(sprite, 216, 7, 7);
		}
		else if(colorNum == 14)
		{
			//009AAA
			changeSpriteColor(sprite, 0, 154, 170);
		}
		else if(colorNum == 15)
		{
			//F4E803
			changeSpriteColor(sprite, 244, 232, 3);
		}
	}
	
	/// <summary>
	/// Converts 0 to 255 channel values to Unity's 0 to 1 range, so 253 becomes about 0.992; the
	/// three-argument Color sets alpha to 1, replacing any transparency the sprite had.
	/// </summary>
	public static void changeSpriteColor(tk2dSprite sprite, float rValue, float gValue, float bValue)
	{
		float rColorValue = rValue/255;
		float gColorValue = gValue/255;
		float bColorValue = bValue/255;
		sprite.color = new UnityEngine.Color(rColorValue,gColorValue,bColorValue);
	}
	
	/// <summary>
	/// Clears the lock on cots 9 to 15; 9 is already open from LockInApps, so only 10 to 15 change.
	/// </summary>
	public static void unlockCots()
	{
		PlayerPrefsX.SetBool("COT_9_LOCKED",false);
		PlayerPrefsX.SetBool("COT_10_LOCKED",false);
		PlayerPrefsX.SetBool("COT_11_LOCKED",false);
		PlayerPrefsX.SetBool("COT_12_LOCKED",false);
		PlayerPrefsX.SetBool("COT_13_LOCKED",false);
		PlayerPrefsX.SetBool("COT_14_LOCKED",false);
		PlayerPrefsX.SetBool("COT_15_LOCKED",false);
	
	}
	
	public static void unlockMAt()
	{
		PlayerPrefsX.SetBool("MAT_9_LOCKED",false);
		PlayerPrefsX.SetBool("MAT_10_LOCKED",false);
		PlayerPrefsX.SetBool("MAT_11_LOCKED",false);
		PlayerPrefsX.SetBool("MAT_12_LOCKED",false);
		PlayerPrefsX.SetBool("MAT_13_LOCKED",false);
		PlayerPrefsX.SetBool("MAT_14_LOCKED",false);
		PlayerPrefsX.SetBool("MAT_15_LOCKED",false);
	}
	
	public static void unlockSofa()
	{
		PlayerPrefsX.SetBool("SOFA_9_LOCKED",false);
		PlayerPrefsX.SetBool("SOFA_10_LOCKED",false);
		PlayerPrefsX.SetBool("SOFA_11_LOCKED",false);
		PlayerPrefsX.SetBool("SOFA_12_LOCKED",false);
		PlayerPrefsX.SetBool("SOFA_13_LOCKED",false);
		PlayerPrefsX.SetBool("SOFA_14_LOCKED",false);
		PlayerPrefsX.SetBool("SOFA_15_LOCKED",false);

	}
	
	public static void unlockToy()
	{
		PlayerPrefsX.SetBool("TOY_9_LOCKED",false);
		PlayerPrefsX.SetBool("TOY_10_LOCKED",false);
		PlayerPrefsX.SetBool("TOY_11_LOCKED",false);
		PlayerPrefsX.SetBool("TOY_12_LOCKED",false);
		PlayerPrefsX.SetBool("TOY_13_LOCKED",false);
		PlayerPrefsX.SetBool("TOY_14_LOCKED",false);
		PlayerPrefsX.SetBool("TOY_15_LOCKED",false);

	}
	
	public static void unlockWallpaper()
	{
		PlayerPrefsX.SetBool("BG_9_LOCKED",false);
		PlayerPrefsX.SetBool("BG_10_LOCKED",false);
		PlayerPrefsX.SetBool("BG_11_LOCKED",false);
		PlayerPrefsX.SetBool("BG_12_LOCKED",false);
		PlayerPrefsX.SetBool("BG_13_LOCKED",false);
		PlayerPrefsX.SetBool("BG_14_LOCKED",false);
		PlayerPrefsX.SetBool("BG_15_LOCKED",false);

	}
	
	/// <summary>
	/// Changes only the ads flag, and unlockAll does not call this.
	/// </summary>
	public static void unlockAds()
	{
		PlayerPrefsX.SetBool("ADS_LOCKED",false);
	}

	/// <summary>
	/// Opens every item set but leaves ADS_LOCKED as it is.
	/// </summary>
	public static void unlockAll()
	{
		unlockCots();
		unlockMAt();
		unlockWallpaper();
		unlockToy();
		unlockSofa();
	}
}
