/*
 * Drives the drag components through host commands (place, add, press, point, drag and drop), then
 * checks printed positions, sprites and sounds. The tests also check what each drag component
 * leaves in GameManager, such as position, isfireTap, isdrag and each accessory's slot field.
 */
using UnityEngine;
using Xunit;

public class DragTests : GameTest
{
	[Fact]
	public void SpaToolFollowsWithItsGrabOffsetAndGoesBackOnRelease()
	{
		Run("place duster 1 1", "add duster DragSpa", "wait 0.02");
		DragSpa tool = GameObject.Find("duster").GetComponent<DragSpa>();
		bool released = false;
		tool.ActionUpEvent += () => released = true;
		GameObject.Find("sound_duster").audio.Play();

		// The press lands 0.5 left of the tool at 1,1 on the same y, so the grab offset is 0.5,0
		// and pointing at 2,3 gives 2.5,3.
		Host.Press(tool.gameObject, new Vector3(0.5f, 1, 0));
		Host.Point(new Vector3(2, 3, 0));
		Assert.Contains("pos=2.5,3,0", Show("duster"));
		Assert.Equal(2.5f, Game.position.x, 3);
		Run("drop");
		Assert.Contains("pos=1,1,0", Show("duster"));
		Assert.Contains("sound=stopped", Show("sound_duster"));
		Assert.True(released);
	}

	[Fact]
	public void PressingTheTowelOrTheExtinguisherMarksIt()
	{
		Run("add towel DragSpa", "add fire_extinguisher DragSpa", "tap towel");
		Assert.Contains("sprite=Spa_Towel2", Show("towel"));
		Assert.False(Game.isfireTap);
		Run("tap fire_extinguisher");
		Assert.True(Game.isfireTap);
	}

	[Fact]
	public void SliderMovesAlongXWithinItsTrack()
	{
		Run("place slider -5 1", "add slider Drag", "drag slider -3 4");
		Assert.Contains("pos=-3,1,0", Show("slider"));
		Assert.True(Game.isdrag && Game.isDraged);
		// A drag to x 2 lies outside the slider's track, so x stays at -3; y stays at 1 throughout
		// because only x follows the pointer.
		Run("drag slider 2 4");
		Assert.Contains("pos=-3,1,0", Show("slider"));
		Run("drop");
		Assert.False(Game.isdrag);
	}

	[Theory]
	[InlineData("tie", "position_tie")]
	[InlineData("hats", "position_hat")]
	[InlineData("ring", "position_ring")]
	[InlineData("glasses", "position_glasses")]
	public void AccessoryKeepsWhereItWasDropped(string accessory, string slot)
	{
		Run("add " + accessory + " DragTool", "drag " + accessory + " 1 2");
		Assert.Contains("pos=1,2,0", Show(accessory));
		Run("drop");
		Vector3 kept = (Vector3)typeof(GameManager).GetField(slot).GetValue(Game);
		Assert.Equal(new[] { 1f, 2f }, new[] { kept.x, kept.y });

		// Dragging another item afterwards must leave this accessory's slot untouched, while the
		// shared position field follows the latest drop.
		Run("add pen DragTool", "drag pen 3 3", "drop");
		kept = (Vector3)typeof(GameManager).GetField(slot).GetValue(Game);
		Assert.Equal(1f, kept.x);
		Assert.Equal(3f, Game.position.x);
	}
}
