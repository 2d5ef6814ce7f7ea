/*
 * Covers the splash, the kept background music and the rating dialog. Each test adds a scene
 * object, waits on the host clock, then checks levels loaded, URLs opened, objects destroyed and
 * GameManager's onceLaterPressed flag.
 */
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void SplashLoadsTheMenuAfterFiveSecondsAndStopsTheClock()
	{
		AudioSource clock = GameObject.Find("clock").audio;
		clock.Play();
		// The menu loads between 4 and 6 seconds after the splash starts; the splash also stops
		// the clock sound and removes itself.
		Assert.DoesNotContain("level 1", Run("add Splash SplashScene", "wait 4"));
		Assert.Contains("level 1", Run("wait 2"));
		Assert.False(clock.isPlaying);
		Assert.Equal("Splash: none", Show("Splash"));
	}

	[Fact]
	public void MusicIsKeptOnceAcrossLevelLoads()
	{
		// A second music object is removed at once, and the first outlives the splash's level
		// load; once the first is destroyed, a newly added one is kept.
		Run("add music BgSoundController", "add music2 BgSoundController", "wait 0.02");
		Assert.Equal("music2: none", Show("music2"));
		Run("add Splash SplashScene", "wait 6");
		Assert.StartsWith("music: active=true", Show("music"));
		Assert.Equal("Splash: none", Show("Splash"));

		UnityEngine.Object.Destroy(GameObject.Find("music"));
		Run("wait 0.02", "add music3 BgSoundController", "wait 0.02");
		Assert.StartsWith("music3: active=true", Show("music3"));
	}

	[Fact]
	public void FeedbackOpensAMailDraftAndSlidesTheDialogAway()
	{
		Run("place RatingDialog 1 2", "add Dialog Rating", "wait 0.02");
		Assert.Contains("url mailto:feedback@belderen.com?subject=Feeback&body=\n", Run("send Dialog SendEmail"));
		Assert.True(Game.onceLaterPressed);
		// Sending feedback slides the dialog from x 1 to -6 within half a second and keeps it
		// active.
		Run("wait 0.5");
		Assert.StartsWith("RatingDialog: active=true pos=-6,2,0", Show("RatingDialog"));
	}

	[Fact]
	public void RatingOpensTheStorePageAndClosingRemovesTheDialog()
	{
		Run("add Dialog Rating", "wait 0.02");
		Assert.Contains("url https://play.google.com/store/apps/details?id=", Run("send Dialog rateUs"));
		Assert.NotEqual("", PlayerPrefs.GetString("RatingDate"));
		Assert.True(Game.onceLaterPressed);

		// Clearing the flag first shows that closing sets it again by itself, just as rateUs also
		// stores a rating date.
		Game.onceLaterPressed = false;
		Run("send Dialog destroyDialog", "wait 0.02");
		Assert.Equal("RatingDialog: none", Show("RatingDialog"));
		Assert.True(Game.onceLaterPressed);
	}
}
