/*
 * Checks the final screen's capture and share flow. Capture hides the buttons and writes a shot
 * into the persistent data folder, and saving it brings the buttons back. Sharing goes through a
 * network check and a sign-in that the host reports as not logged in.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class ShareTests : GameTest
{
	[Fact]
	public void CaptureHidesTheButtonsSavesABlankShotAndShowsThemAgain()
	{
		Run("add Final FSCMainScript", "wait 0.02");
		string path = Path.Combine(Application.persistentDataPath, "screenshot.png");
		File.Delete(path);
		string printed = Run("send Final CaptureButtonUp");
		Assert.Contains("android showProgressDialog\nflurry Capture\nscreenshot " + path, printed);
		Assert.Contains("active=false", Show("fb_btns"));
		// The bytes at 18-19 and 22-23 are read as big-endian numbers and must equal the screen
		// width and height.
		byte[] png = File.ReadAllBytes(path);
		Assert.Equal(new byte[] { 137, 80, 78, 71 }, new[] { png[0], png[1], png[2], png[3] });
		Assert.Equal(Screen.width, png[18] * 256 + png[19]);
		Assert.Equal(Screen.height, png[22] * 256 + png[23]);

		printed = Run("send Final screenShotCapture");
		Assert.Contains("android savePhoto " + Application.persistentDataPath, printed);
		Assert.Contains("android showToast Wallpaper personalized successfully !", printed);
		Assert.Contains("active=true", Show("fb_btns"));
	}

	[Fact]
	public void FacebookShareAsksForSignInWhichIsRefused()
	{
		Run("place fb_btns 1 -3", "add Final FSCMainScript", "wait 0.02");
		// The share button slides the buttons from x 1 to -3.42 over the wait, keeping y.
		Assert.Contains("android isNetworkOnline\nflurry facebook", Run("send Final FacebookButtonUp", "wait 2"));
		Assert.Contains("pos=-3.42,-3,0", Show("fb_btns"));

		Assert.Contains("FB.Init completed: Is user logged in? False", Run("send Final CallFBInit", "wait 0.02"));
		Assert.Contains("active=false", Show("fb_btns"));
		// A refused sign-in posts nothing and shows the buttons again one short wait later.
		string printed = Run("wait 0.02");
		Assert.Contains("The use is not logged in properly **", printed);
		Assert.DoesNotContain("Photo posted", printed);
		Assert.Contains("active=true", Show("fb_btns"));
	}
}
