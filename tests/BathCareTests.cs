/*
 * Drives the bath and care scenes with Run's scripted commands (place, add, drag, wait, drop, tap,
 * send) and checks the printed lines and the Show text of named objects. The two walk-through
 * tests go one step at a time, so each assertion depends on the state the earlier steps left. The
 * theories check that each final button loads its level straight after a click sound, and that the
 * White flash captures the screen after a short delay.
 */
using UnityEngine;
using Xunit;

public class BathCareTests : GameTest
{
	// The bath scene's layout: tools off the baby, the towel below the water spots.
	static readonly string[] BathScene =
	{
		"place soap 3 -3", "place sponge 3 3", "place towel -3 -3", "place shampoo -5.667 0",
		"add soap DragSpa", "add sponge DragSpa", "add towel DragSpa", "add FinalSceneObject BabybathrScript", "wait 0.05"
	};

	[Fact]
	public void BathWalksFromSoapToTheFinalScreen()
	{
		// Character 2 selects the girl, whose head sprite is checked as girl_head_03 below.
		Game.i_SelectedCharacter = 2;
		Assert.Contains("ads ShowLeadboltAlert", Run(BathScene));
		Assert.Contains("sprite=girl_head_03", Show("char_head"));
		Assert.Contains("active=false", Show("forward"));

		// Holding the soap at the centre for 3.3 s fades dirt4 and ends with the ohoh sound; after
		// the drop the soap sits at x -5.667, the column the shampoo was placed in.
		Assert.Contains("sound ohoh", Run("drag soap 0 0", "wait 3.3", "drop"));
		Assert.Contains("alpha=0", Show("dirt4"));
		Assert.Contains("pos=-5.667,", Show("soap"));

		// The shower clears the body bubbles and gives the shampoo a tk2dButton, which the next
		// step taps.
		Run("send FinalSceneObject shower", "wait 2.2");
		Assert.Contains("alpha=0", Show("bubble_body"));
		Assert.NotNull(GameObject.Find("shampoo").GetComponent<tk2dButton>());

		// After the tap, blue shows and the sponge comes in to 0.103,3, above the spot at 0.1,1.6
		// it is dragged to next.
		Run("wait 1", "tap shampoo", "wait 4.2");
		Assert.Contains("alpha=1", Show("blue"));
		Assert.Contains("pos=0.103,3,0", Show("sponge"));

		Run("drag sponge 0.1 1.6", "wait 2.2", "drop");
		Assert.Contains("alpha=1", Show("shampoo_head"));
		Assert.Contains("alpha=0", Show("blue"));

		// The second shower, with a longer 7.2 s wait, fades shampoo_head and brings the towel in
		// to 0.043,-3.
		Run("send FinalSceneObject shower", "wait 7.2");
		Assert.Contains("alpha=0", Show("shampoo_head"));
		Assert.Contains("pos=0.043,-3,0", Show("towel"));

		// The first three towel spots are run together to show that the laugh is not heard before
		// the fourth spot; only after that does forward appear and water4 shrink to nothing.
		string dried = Run("drag towel -0.8 0.7", "wait 1.1", "drag towel -1.1 -1.6", "wait 1.1", "drag towel -0.65 -0.8", "wait 1.1");
		Assert.DoesNotContain("sound laugh", dried);
		Assert.Contains("sound laugh", Run("drag towel 0.5 -1.5", "wait 1.1", "drop"));
		Assert.Contains("active=true", Show("forward"));
		Assert.Contains("scale=0,0,1", Show("water4"));

		// Forward on the finished bath shows the Chartboost ad and starts the final3 particles.
		Assert.Contains("ads ShowChartboostManually", Run("send FinalSceneObject forward", "wait 1"));
		Assert.Contains("particles=playing", Show("final3"));
	}

	/// <summary>
	/// Restore reloads level 4 for the bath and 5 for care; home and back both load 3. The expected
	/// text puts the click sound on the line directly before the level line, so nothing may print
	/// between them.
	/// </summary>
	[Theory]
	[InlineData("BabybathrScript", "restore", 4)]
	[InlineData("BabybathrScript", "home", 3)]
	[InlineData("BabybathrScript", "back", 3)]
	[InlineData("BabyCareScript", "restore", 5)]
	[InlineData("BabyCareScript", "home", 3)]
	[InlineData("BabyCareScript", "back", 3)]
	public void FinalButtonsLoadTheirLevel(string script, string button, int level)
	{
		Run("place puff 5 5", "place cream 5 5", "add FinalSceneObject " + script, "wait 0.05");
		Assert.Contains("sound click\nlevel " + level, Run("send FinalSceneObject " + button));
	}

	// The care scene's layout: each tool comes in beside its spot, not onto it.
	static readonly string[] CareScene =
	{
		"place diaper 3 -3", "place cream -5 1.5", "place tissue -5 2.5", "place puff -5 3.5",
		"add diaper DragSpa", "add cream DragSpa", "add tissue DragSpa", "add puff DragSpa", "add FinalSceneObject BabyCareScript", "wait 0.05"
	};

	[Fact]
	public void CareWalksFromTheDiaperToTheFinalScreen()
	{
		Game.i_SelectedCharacter = 1;
		Run(CareScene);
		// With character 1 the char animation is stopped and the dirty diaper waits far left at x
		// -12.113.
		Assert.Contains("anim=stopped", Show("char"));
		Assert.Contains("pos=-12.113,0.072,0", Show("dirty_diaper"));

		// Dropping the diaper near the centre shows the clean one, sends the dirty one down to y
		// -4.83 and stops the bee sound.
		Run("drag diaper 0.1 -0.3", "wait 1.2", "drop");
		Assert.Contains("alpha=1", Show("clean_diaper"));
		Assert.Contains("pos=-12.113,-4.83,0", Show("dirty_diaper"));
		Assert.Contains("sound=stopped", Show("sound_bee"));

		Run("wait 1.2");
		// The cream comes in from x -5 to 0.3 on its own row, y 1.5, beside its spot rather than
		// on it.
		Assert.Contains("pos=0.3,1.5,0", Show("cream"));
		Assert.Contains("sound laugh", Run("drag cream 0.2 -0.3", "wait 0.3", "drop", "wait 1"));
		Assert.Contains("pos=-8.23,", Show("handanim"));

		Run("wait 9");
		// Alpha is checked as at most 0, not equal to it, so a fade that steps past zero still
		// passes.
		Assert.True(GameObject.Find("rash7").GetComponent<tk2dSprite>().color.a <= 0);
		Assert.Contains("pos=0.064,2.5,0", Show("tissue"));

		// The tissue is held on the nose spot for 8.5 s before the drop; afterwards the puff comes
		// in to 0.01,3.5.
		Run("drag tissue -0.1 1", "wait 8.5", "drop", "wait 1.5");
		Assert.True(GameObject.Find("nose").GetComponent<tk2dSprite>().color.a <= 0);
		Assert.Contains("pos=0.01,3.5,0", Show("puff"));

		Assert.Contains("sound laugh", Run("drag puff 0 1", "wait 2.2", "drop"));
		Assert.Contains("alpha=1", Show("stars5"));
		Assert.Contains("active=true", Show("forward"));
	}

	[Fact]
	public void GirlGetsHerOwnAnimationAndTheDiapersStay()
	{
		Game.i_SelectedCharacter = 2;
		// The diaper is placed at 1,1 before the scene starts; with the girl it stays there, while
		// the boy's run above finds it at -12.113,0.072.
		Run("place dirty_diaper 1 1");
		Run(CareScene);
		Assert.Contains("pos=1,1,0", Show("dirty_diaper"));
	}

	[Theory]
	[InlineData("BabybathrScript")]
	[InlineData("BabyCareScript")]
	[InlineData("DressupScene")]
	public void FlashShowsWhiteThenCapturesTheScreen(string script)
	{
		// Final carries FSCMainScript, which is checked at the end to be FSCMainScript.Instance.
		Run("add Final FSCMainScript", "place puff 5 5", "place cream 5 5", "add FinalSceneObject " + script, "wait 0.05");
		Assert.Contains("sound camera", Run("send FinalSceneObject White"));
		Assert.Contains("alpha=1", Show("white"));
		// The capture comes after 0.45 s but by 0.5 s; Application.CaptureScreenshot prints the
		// screenshot line with its path, having written a blank PNG of the 480 x 800 screen.
		Assert.DoesNotContain("screenshot", Run("wait 0.45"));
		Assert.Contains("screenshot ", Run("wait 0.05"));
		// Once the shot is taken the white layer is clear again and fb_btns is hidden.
		Assert.Contains("alpha=0", Show("white"));
		Assert.Contains("active=false", Show("fb_btns"));
		Assert.Same(GameObject.Find("Final").GetComponent<FSCMainScript>(), FSCMainScript.Instance);
	}
}
