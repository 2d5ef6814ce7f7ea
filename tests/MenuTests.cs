/*
 * Exercises the main menu, character choice, activity choice and scroll screens through host
 * commands. It checks the lock flags seeded into preferences, the ad and billing calls the host
 * prints, level loads, and fields left in GameManager. Many assertions match several printed lines
 * joined by newlines, so they also fix the order in which the scenes make those calls. Billing
 * answers come either from the host on its own, which refuses purchases, or from RaiseBilling,
 * which raises the plug-in's events directly.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void FirstStartSeedsTheLocksShowsAdsAndHearsFromBilling()
	{
		string printed = Run("add MainMenu MainMenuScene", "wait 0.05");
		// On a first start, item 9 of each of the five sets is seeded open and items 10 to 15
		// locked; the default of -1 tells a missing key apart from a seeded one.
		foreach (string set in new[] { "COT", "TOY", "MAT", "SOFA", "BG" })
		{
			Assert.Equal(0, PlayerPrefs.GetInt(set + "_9_LOCKED", -1));
			Assert.Equal(1, PlayerPrefs.GetInt(set + "_10_LOCKED", -1));
			Assert.Equal(1, PlayerPrefs.GetInt(set + "_15_LOCKED", -1));
		}
		Assert.Contains("ADS_LOCKED=1", Run("pref ADS_LOCKED"));
		Assert.Contains("ads VisibleAdmob\nads ShowAdmobInterstitial", printed);
		Assert.Contains("**** billingSupportedEvent******", printed);
		Assert.Contains("queryInventorySucceededEvent. total purchases: 0, total skus: 7", printed);
	}

	[Fact]
	public void LaterStartKeepsChangedFlagsAndHidesRemovedAds()
	{
		// With isFirstTime set, seeding is skipped: COT_10 keeps the 0 given here and COT_11 is
		// never written.
		string printed = Run("pref isFirstTime 1", "pref ADS_LOCKED 0", "pref COT_10_LOCKED 0", "add MainMenu MainMenuScene", "wait 0.05");
		Assert.Contains("COT_10_LOCKED=0", Run("pref COT_10_LOCKED"));
		Assert.Contains("COT_11_LOCKED=none", Run("pref COT_11_LOCKED"));
		Assert.Contains("ads HideAdmob", printed);
		Assert.DoesNotContain("VisibleAdmob", printed);
	}

	[Theory]
	[InlineData(1, "pos=3,3,0")]
	[InlineData(2, "pos=-0.114,-0.72,0")]
	public void RatingDialogSlidesInOnEveryThirdStart(int earlierStarts, string where)
	{
		// The dialog is placed off screen at 3,3. One earlier start makes this the second and
		// leaves it there; two earlier starts make this the third and slide it into view. Either
		// way the counter goes up by one.
		Run("pref rating_dialog " + earlierStarts, "place RatingDialog 3 3", "add MainMenu MainMenuScene", "wait 1.1");
		Assert.Contains(where, Show("RatingDialog"));
		Assert.Equal(earlierStarts + 1, PlayerPrefs.GetInt("rating_dialog"));
	}

	[Fact]
	public void MenuButtonsLoadLevelsAndCallTheDevice()
	{
		Run("add MainMenu MainMenuScene", "wait 0.05");
		Run("send MainMenu onTitle");
		Assert.Contains("particles=playing", Show("tacos"));
		// Escape asks the device to confirm the exit and names exitGame on MainMenu as the
		// callback.
		Assert.Contains("android showAlert exitGame MainMenu Are you sure you want to exit ?", Run("key Escape"));
		Assert.Contains("quit", Run("send MainMenu exitGame"));
		Assert.Contains("ads LoadZalvozoMoreFun\nflurry MoreFun", Run("send MainMenu OnMorefun"));
		Assert.Contains("level 2", Run("send MainMenu OnPlay"));
		Assert.Contains("level 4\nflurry Store", Run("send MainMenu OnStore"));
	}

	[Fact]
	public void GiftToastsBeforeAnyPlayAndShowsTheCountAfter()
	{
		Run("add MainMenu MainMenuScene", "wait 0.05");
		// With no play count the gift only shows a toast; with play_count 1 it shows the count in
		// play_time, leaves text s empty and slides the dialog in.
		Assert.Contains("android showToast Congratulations! Character 4 Unlocked Successfully!", Run("send MainMenu onGift"));

		Run("pref play_count 1", "send MainMenu onGift", "wait 2");
		Assert.Contains("text=1", Show("play_time"));
		Assert.Contains("text=\n", Show("s") + "\n");
		Assert.Contains("pos=0.02,", Show("fb_dialog"));
		Run("send MainMenu cross", "wait 2");
		Assert.Contains("pos=-8.94,", Show("fb_dialog"));
	}

	[Fact]
	public void RemoveAdsAsksBillingWhichAnswersUnpaid()
	{
		Run("add MainMenu MainMenuScene", "wait 0.05");
		string printed = Run("send MainMenu removeAds", "wait 0.05");
		Assert.Contains("billing purchaseProduct nbbrm_unlock_ads\nflurry flurry_ppw_unlock_ads", printed);
		Assert.Contains("purchaseFailedEvent", printed);
		// A refused purchase leaves the ads lock at 1.
		Assert.Equal(1, PlayerPrefs.GetInt("ADS_LOCKED"));
	}

	[Fact]
	public void BoughtOrOwnedAdRemovalClearsTheAdsLock()
	{
		Run("add MainMenu MainMenuScene", "wait 0.05");
		// Only the ad-removal product clears ADS_LOCKED, and a cot purchase does not; owning that
		// product in an inventory reply clears it as well.
		RaiseBilling("purchaseSucceededEvent", new GooglePurchase { productId = "nbbrm_unlock_cot" });
		Assert.Equal(1, PlayerPrefs.GetInt("ADS_LOCKED"));
		RaiseBilling("purchaseSucceededEvent", new GooglePurchase { productId = "nbbrm_unlock_ads" });
		Assert.Equal(0, PlayerPrefs.GetInt("ADS_LOCKED"));

		PlayerPrefs.SetInt("ADS_LOCKED", 1);
		RaiseBilling("queryInventorySucceededEvent", new List<GooglePurchase> { new GooglePurchase { productId = "nbbrm_unlock_ads" } },
			new List<GoogleSkuInfo> { new GoogleSkuInfo { productId = "nbbrm_unlock_ads" } });
		Assert.Equal(0, PlayerPrefs.GetInt("ADS_LOCKED"));
	}

	[Theory]
	[InlineData("char1", 1)]
	[InlineData("char2", 2)]
	public void ChoosingACharacterStoresItCheersAndMovesOn(string button, int character)
	{
		// Choosing stores the character, plays its sound and lifts three sparkles to sorting order
		// 100; the next level loads between 2.9 and 3.1 seconds later.
		Run("add Choice CharacterSelectScript", "wait 0.05");
		Assert.Contains("sound ch" + character, Run("send Choice " + button));
		Assert.Equal(character, Game.i_SelectedCharacter);
		foreach (string sparkle in new[] { "sp1", "sp2", "sp3" })
		{
			Assert.Contains("particles=playing", Show(sparkle));
			Assert.Equal(100, GameObject.Find(sparkle).renderer.sortingOrder);
		}
		Assert.DoesNotContain("level", Run("wait 2.9"));
		Assert.Contains("ads HideAdmob\nlevel 3", Run("wait 0.2"));
	}

	[Theory]
	[InlineData("send Choice back")]
	[InlineData("key Escape")]
	public void LeavingCharacterChoiceStopsTheMusicAndGoesHome(string command)
	{
		// Leaving loads level 1 and removes the in-game music object.
		Run("add in_game_sound BgSoundController", "add Choice CharacterSelectScript", "wait 0.05");
		Assert.Contains("level 1", Run(command, "wait 0.02"));
		Assert.Equal("in_game_sound: none", Show("in_game_sound"));
	}

	[Fact]
	public void ActivityLocksShowWhileTheirFlagIsSetOrMissing()
	{
		// Mom dressup has no flag and shows its lock; baby care's flag is 0, which hides it. The
		// screen records itself as scene 3.
		Run("pref BABYCARE_LOCKED 0", "add Choice Screenselect", "wait 0.05");
		Assert.Contains("alpha=1", Show("lock_momdressup"));
		Assert.Contains("alpha=0", Show("lock_babycare"));
		Assert.Equal(3, Game.i_SceneNo);
	}

	[Theory]
	[InlineData("baby_bath", null, "bath", 4)]
	[InlineData("baby_care", "BABYCARE_LOCKED", "care", 5)]
	[InlineData("baby_dressup", null, "baby_dressup", 6)]
	[InlineData("mom_dressup", "MOMDRESSUP_LOCKED", "mom_dressup", 7)]
	public void AnActivityStoresItsLevelAndLoadsItAfterTheSparkles(string button, string unlockedFlag, string level, int scene)
	{
		// Activities that have a lock flag must be cleared first, or they go straight to the
		// store.
		if (unlockedFlag != null)
			PlayerPrefs.SetInt(unlockedFlag, 0);
		Run("add Choice Screenselect", "wait 0.05");
		Assert.DoesNotContain("level", Run("send Choice " + button, "wait 2.9"));
		Assert.Equal(level, Game.i_SelectedLevel);
		Assert.Contains("level " + scene, Run("wait 0.2"));
	}

	[Theory]
	[InlineData("baby_care")]
	[InlineData("mom_dressup")]
	public void ALockedActivityGoesToTheStoreAtOnce(string button)
	{
		Run("add Choice Screenselect", "wait 0.05");
		// A locked activity loads level 8 at once and leaves i_SelectedLevel at living; back from
		// there loads level 2.
		Assert.Contains("level 8", Run("send Choice " + button));
		Assert.Equal("living", Game.i_SelectedLevel);
		Assert.Contains("level 2", Run("send Choice back"));
	}

	[Fact]
	public void ScrollScreensBounceTheirRowIn()
	{
		// After the three-second bounce the row rests at y -2.68.
		Run("add Scroll SceneScript", "wait 3.1");
		Assert.Contains("pos=0,-2.68,0", Show("ScrollableArea_Horizontal"));
	}

	[Fact]
	public void SceneSelectionBouncesShowsAdsByTheLockAndGoesHomeOnBack()
	{
		string printed = Run("add in_game_sound BgSoundController", "add Selection SceneSelectionScript", "wait 3.1");
		// Scene selection bounces on x to 8.8 instead. While the ads lock is on it shows the
		// interstitial, then the banner; a second screen added after clearing the lock hides the
		// banner.
		Assert.Contains("pos=8.8,0,0", Show("ScrollableArea_Horizontal"));
		Assert.Contains("ads ShowAdmobInterstitial\nads VisibleAdmob", printed);
		Assert.Contains("level 1", Run("key Escape", "wait 0.02"));
		Assert.Equal("in_game_sound: none", Show("in_game_sound"));

		Run("pref ADS_LOCKED 0", "add Selection2 SceneSelectionScript");
		Assert.Contains("ads HideAdmob", Run("wait 0.02"));
	}
}
