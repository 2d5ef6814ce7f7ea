/*
 * Checks the game's small UI helpers: touch buttons and the events they raise, the rocking and
 * fading effects, the layout and colour functions in Utils, and the lock flags in PlayerPrefs.
 * Input comes either through Run's scripted commands or directly through Host's Press, Release and
 * Frame.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ButtonTests : GameTest
{
	[Fact]
	public void StoreButtonClicksOnReleaseInsideItsSpriteOnly()
	{
		Run("place far 2 2", "add button SSButton", "wait 0.02");
		int clicks = 0;
		GameObject.Find("button").GetComponent<SSButton>().TouchDown_Click_Event += () => clicks++;
		// Press alone raises nothing and the event fires on Release; a tap on far, placed at 2,2
		// away from the button, adds no click.
		Host.Press(GameObject.Find("button"));
		Assert.Equal(0, clicks);
		Host.Release();
		Assert.Equal(1, clicks);
		Run("tap far");
		Assert.Equal(1, clicks);
	}

	[Fact]
	public void DialogButtonAnswersThePressAndTheReleaseWithItsNumber()
	{
		// nameOfParent=7 gives the number the release reports. The exact list shows that the tap
		// on the button raises down and then up 7, and that the tap on far raises neither.
		Run("place far 2 2", "add button Dialogbtn nameOfParent=7", "wait 0.02");
		Dialogbtn button = GameObject.Find("button").GetComponent<Dialogbtn>();
		List<string> heard = new List<string>();
		button.TouchDown_Click_Event += () => heard.Add("down");
		button.TouchDown_Click_Event_with_int_params += number => heard.Add("up " + number);
		Run("tap button", "tap far");
		Assert.Equal(new[] { "down", "up 7" }, heard);
	}

	[Fact]
	public void ButtonEffectRocksBetweenItsTilts()
	{
		Run("add tilt ButtonEffect");
		// Both start at 0, so the asserts show that the tilt reaches -5 and 5 within 60 frames and
		// never goes past them, to 3 decimal places.
		float least = 0, most = 0;
		for (int frame = 0; frame < 60; frame++)
		{
			Host.Frame();
			float z = GameObject.Find("tilt").transform.eulerAngles.z;
			least = System.Math.Min(least, z);
			most = System.Math.Max(most, z);
		}
		Assert.Equal(-5f, least, 3);
		Assert.Equal(5f, most, 3);
	}

	[Fact]
	public void FadeTakesTheMaterialsAlphaDownAndUpOverThreeSeconds()
	{
		Run("add faded FadeMaterials", "send faded FadeOut", "wait 1.5");
		Material material = GameObject.Find("faded").renderer.materials[0];
		// After 1.5 of the 3 s the alpha is 1 - 1.5/3 = 0.5, so the fade is linear; at 3 s it is
		// 0, and FadeIn brings it back to 1 over another 3 s.
		Assert.Equal(0.5f, material.color.a, 2);
		Run("wait 1.5");
		Assert.Equal(0f, material.color.a, 3);
		Run("send faded FadeIn", "wait 3");
		Assert.Equal(1f, material.color.a, 3);
	}

	[Fact]
	public void LayoutHelpersScaleFromThe480By800Layout()
	{
		// On the 480 x 800 screen getX(240) = 240 and getY(200) = 200; the expected values are
		// written from Screen, so they check the proportions x/480 and y/800, not fixed pixels.
		Assert.Equal(Screen.width / 2f, Utils.getX(240));
		Assert.Equal(Screen.height / 4f, Utils.getY(200));
		Assert.Equal(Utils.getX(120), Utils.percX(120));
		Assert.Equal(Utils.getY(600), Utils.percY(600));
	}

	[Fact]
	public void SpriteColourComesFromThePaletteAndZeroOrOutOfRangeLeavesIt()
	{
		tk2dSprite sprite = GameObject.Find("tinted").GetComponent<tk2dSprite>();
		sprite.color = new Color(0.5f, 0.5f, 0.5f, 0.2f);
		// Both 0 and 16 leave the colour as it was, alpha 0.2 included, so the palette entries
		// used run from 1 to 15; a palette colour sets alpha to 1.
		Utils.setSpriteColor(sprite, 0);
		Utils.setSpriteColor(sprite, 16);
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 0.2f), sprite.color);
		Utils.setSpriteColor(sprite, 1);
		Assert.Equal(new Color(253 / 255f, 192 / 255f, 177 / 255f, 1), sprite.color);
		Utils.setSpriteColor(sprite, 15);
		Assert.Equal(new Color(244 / 255f, 232 / 255f, 3 / 255f, 1), sprite.color);
	}

	[Fact]
	public void UnlockAllLeavesTheAdsAndUnlockAdsOnlyTheAds()
	{
		Run("add Seed LockInApps", "wait 0.02");
		Utils.unlockAll();
		// unlockAll clears BG_15_LOCKED but leaves ADS_LOCKED at 1; PlayerPrefs.GetInt gives 0 for
		// a missing key, so the BG_15 check would also pass if the key were deleted.
		Assert.Equal(1, PlayerPrefs.GetInt("ADS_LOCKED"));
		Assert.Equal(0, PlayerPrefs.GetInt("BG_15_LOCKED"));
		// Setting this to 1 by hand shows that unlockAds changes ADS_LOCKED only.
		PlayerPrefs.SetInt("COT_12_LOCKED", 1);
		Utils.unlockAds();
		Assert.Equal(0, PlayerPrefs.GetInt("ADS_LOCKED"));
		Assert.Equal(1, PlayerPrefs.GetInt("COT_12_LOCKED"));
	}
}
