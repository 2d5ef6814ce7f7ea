/*
 * Drives the room cleanup and spa scenes with Run's scripted commands and checks what each step
 * prints and shows. RoomScene builds the room's layout of bins and tools, and Walk drags one tool
 * through a list of spots and then drops it. The walk-through tests depend on the order of their
 * steps, because each assertion reads the state left by the steps before it. The other two tests
 * check which level each of the scene's buttons and the Escape key loads.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class CleanupSpaTests : GameTest
{
	static string[] RoomScene()
	{
		List<string> scene = new List<string> { "place dustbin 3.35 -2.5", "place broom 5 2", "place mop 6 2", "place duster 6 2.5" };
		// The 15 bins lie along y -3, bin i at x = i * 0.3 - 3: bin1 at -2.7, bin15 at 1.5.
		for (int i = 1; i <= 15; i++)
			scene.AddRange(new[] { "place bin" + i + " " + (i * 0.3 - 3) + " -3", "add bin" + i + " DragSpa" });
		scene.AddRange(new[] { "add broom DragSpa", "add mop DragSpa", "add duster DragSpa", "add Room roomcleanupScript", "wait 0.05" });
		return scene.ToArray();
	}

	[Fact]
	public void RoomCleanupGoesFromTheBinsToTheFinalStars()
	{
		Assert.Contains("ads ShowLeadboltInterstitial", Run(RoomScene()));
		for (int i = 1; i <= 15; i++)
		{
			// Each bin is dragged onto the dustbin spot at 3.35,-1.3 with no drop in between;
			// things_bin counts what is left, 14 after bin1 and down to 0 after bin15.
			Run("drag bin" + i + " 3.35 -1.3");
			Assert.Contains("text=" + (15 - i), Show("things_bin"));
		}
		// After the drop the bins are children of dustbin, and the last one ends at 5.66,-1.3
		// scaled to nothing.
		Run("drop", "wait 1.1");
		Assert.Equal("dustbin", GameObject.Find("bin7").transform.parent.name);
		Assert.Contains("pos=5.66,-1.3,0 scale=0,0,1", Show("bin15"));
		Assert.Contains("pos=3.37,2,0", Show("broom"));

		// Two broom strokes, each held 2.2 s, clear dirt2 and bring the mop in to 3.37,2, where
		// the broom sat before.
		Run("drag broom -0.5 -0.4", "wait 2.2", "drag broom 1.6 -0.4", "wait 2.2", "drop", "wait 1");
		Assert.Contains("alpha=0", Show("dirt2"));
		Assert.Contains("pos=3.37,2,0", Show("mop"));

		Run("drag mop 0.9 0", "wait 2.2", "drag mop -1.2 -1.2", "wait 2.2", "drop", "wait 1");
		Assert.Contains("alpha=0", Show("mop2"));
		Assert.Contains("pos=3.37,2.5,0", Show("duster"));

		// The six wall spots run one after another with their output joined, so the check does not
		// depend on which run prints nicejob.
		string[] walls = { "0.25 1.1", "2.5 0.4", "-1.4 0.5", "-3.2 1.4", "0.3 0", "1.5 0.9" };
		string swept = "";
		foreach (string wall in walls)
			swept += Run("drag duster " + wall, "wait 2.2");
		Assert.Contains("sound nicejob", swept);
		for (int i = 1; i <= 6; i++)
			Assert.Contains("alpha=0", Show("wall" + i));
		Assert.Contains("alpha=1", Show("stars5"));
		Assert.Contains("active=true", Show("forward"));
	}

	[Fact]
	public void RoomCleanupLeavesByBackOrForward()
	{
		// The flag starts true so the test can see forward clear it.
		Game.isdialog_open = true;
		Run("add in_game_sound BgSoundController", "add Room roomcleanupScript", "wait 0.05");
		Assert.Contains("level 3", Run("send Room forward"));
		Assert.False(Game.isdialog_open);
		Assert.Contains("level 1", Run("send Room back", "wait 0.02"));
		Assert.Equal("in_game_sound: none", Show("in_game_sound"));
	}

	// The spot that each tool must reach, in the order the spa asks for them.
	static readonly string[] Dirt = { "-1.152 -0.954", "-1.122 -1.205", "-1.086 -1.581", "-0.99 -1.942", "-0.82 -2.385", "0.986 -2.444", "1.421 -2.591", "1.761 -2.724", "2.107 -2.709", "2.406 -2.735" };
	/// <summary>
	/// Dirt, Cutter and Buffer hold ten spots each, and each array is walked in order by a single
	/// Walk call.
	/// </summary>
	static readonly string[] Cutter = { "-2.223 -0.997", "-2.162 -1.287", "-2.144 -1.629", "-2.012 -1.989", "-1.925 -2.428", "-0.029 -2.525", "0.392 -2.656", "0.726 -2.805", "1.103 -2.823", "1.419 -2.823" };
	static readonly string[] Buffer = { "-1.813 -1.311", "-1.724 -1.509", "-1.691 -1.865", "-1.67 -2.216", "-1.358 -2.502", "0.466 -2.529", "0.806 -2.845", "1.166 -2.95", "1.527 -2.965", "1.842 -2.965" };

	/// <summary>
	/// Drags the tool to each spot in turn and holds it 2.2 s there, dropping it only after the
	/// last spot; the text printed by every run is joined and returned.
	/// </summary>
	string Walk(string tool, params string[] spots)
	{
		string printed = "";
		foreach (string spot in spots)
			printed += Run("drag " + tool + " " + spot, "wait 2.2");
		return printed + Run("drop", "wait 1.1");
	}

	[Fact]
	public void SpaGoesFromSoapToTheFinalSparkles()
	{
		// All thirteen tools start at 3,-7, and only seven of them get DragSpa; the other six are
		// just placed.
		foreach (string tool in new[] { "soap", "brush", "scrub", "blot1", "blot2", "towel", "dirt", "cutter", "buffer", "cream", "cream_blot1", "cream_blot2", "sponge" })
			Run("place " + tool + " 3 -7");
		foreach (string tool in new[] { "soap", "brush", "towel", "dirt", "cutter", "buffer", "sponge" })
			Run("add " + tool + " DragSpa");
		// At the start pointer_feet is shown and nxtbtn stays hidden until the end.
		Assert.Contains("ads showLeadboltAlertManually", Run("add Spa SpaSceneScript", "wait 0.05"));
		Assert.Contains("active=true", Show("pointer_feet"));
		Assert.Contains("active=false", Show("nxtbtn"));

		Walk("soap", "0.326 -0.44", "1.638 -1.043");
		Assert.Contains("alpha=0", Show("dirt_feet2"));
		// The brush comes in to 3,-3.091, the same spot the sponge reaches later.
		Assert.Contains("pos=3,-3.091,0", Show("brush"));

		Walk("brush", "0.326 -0.44", "1.638 -1.043");
		Assert.Contains("active=true", Show("pointer_tap"));
		// Sending scrub hides the tap pointer that the brush walk brought up.
		Run("send Spa scrub");
		Assert.Contains("active=false", Show("pointer_tap"));

		Walk("blot1", "0.673 0.059");
		Walk("blot2", "1.638 -0.543");
		// After the 6 s wait water6 shows, the tub has gone down to 0,-7.23 and the towel is in at
		// 3,-2.99.
		Run("wait 6");
		Assert.Contains("alpha=1", Show("water6"));
		Assert.Contains("pos=0,-7.23,0", Show("tub"));
		Assert.Contains("pos=3,-2.99,0", Show("towel"));

		Walk("towel", "0.305 -0.053", "1.583 -0.724");
		Assert.Contains("pos=0,0,0", Show("zoomed"));
		Walk("dirt", Dirt);
		Assert.Contains("active=true", Show("pointer_nail"));
		Walk("cutter", Cutter);
		// After the cutter, zoomednail_10 moves down to 0,-7.23, the same y as the tub.
		Assert.Contains("pos=0,-7.23,0", Show("zoomednail_10"));
		Walk("buffer", Buffer);
		Assert.Contains("active=false", Show("pointer_nail"));
		// One object from each cleared set is checked: nail_1, yellow_10 and dirt_5 have all faded
		// out after the buffer.
		foreach (string cleared in new[] { "nail_1", "yellow_10", "dirt_5" })
			Assert.Contains("alpha=0", Show(cleared));

		// After cream is sent, its two blots are walked like blot1 and blot2, and only then does
		// the sponge come in.
		Run("send Spa cream");
		Walk("cream_blot1", "0.673 0.059");
		Walk("cream_blot2", "1.638 -0.543");
		Assert.Contains("pos=3,-3.091,0", Show("sponge"));
		Walk("sponge", "0.54 -0.434", "1.717 -1.156");
		Assert.Contains("alpha=0", Show("cream_feet2"));
		Assert.Contains("particles=playing", Show("sparks3"));
		Assert.Contains("active=true", Show("nxtbtn"));
	}

	[Fact]
	public void SpaButtonsAndBackKeyLeaveTheScene()
	{
		// The flag starts true so the test can see next clear it.
		Game.isdialog_open = true;
		Run("add in_game_sound BgSoundController", "add Spa SpaSceneScript", "wait 0.05");
		Assert.Contains("level 4", Run("send Spa next"));
		Assert.False(Game.isdialog_open);
		Assert.Contains("level 3", Run("send Spa restore"));
		Assert.Contains("level 2", Run("key Escape"));
		// A level load removes, at the end of the frame, every object not kept by
		// DontDestroyOnLoad (see Application.LoadLevel), so Spa is added again before home is
		// sent.
		Run("add Spa SpaSceneScript", "wait 0.05");
		Assert.Contains("level 1", Run("send Spa home", "wait 0.02"));
		Assert.Equal("in_game_sound: none", Show("in_game_sound"));
	}
}
