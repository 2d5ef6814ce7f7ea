/*
 * Builds a dressing room and its item dialog from host commands, then checks the sprites,
 * collections, ad calls and level loads that follow from GameManager's selection indexes and the
 * lock preferences. Room holds both setup commands plus a short wait, so both scenes have started
 * before a test acts. Categories open when their name is sent to Room, and items are tapped by
 * quoted names such as "cot (3)".
 */
using UnityEngine;
using Xunit;

public class DressupTests : GameTest
{
	static readonly string[] Room =
	{
		"add Room DressupScene mat=mat toy=toy sofa=sofa cot=cot wallpaper=wallpaper",
		"add Content DressupDialogScene sortOrder=5 \"collection=cot (1),lock\"", "wait 0.05"
	};

	/// <summary>
	/// Loads a sprite collection by resource path, so assertions can compare it by reference with
	/// the collection a sprite actually uses.
	/// </summary>
	static tk2dSpriteCollectionData Loaded(string path)
	{
		return (tk2dSpriteCollectionData)Resources.Load(path, typeof(tk2dSpriteCollectionData));
	}

	[Fact]
	public void RoomStartsFromTheFirstItemsUnlessTheDialogWasOpen()
	{
		// A stored cot index of 4 is ignored here because the dialog flag is off, so every item
		// starts at (1).
		Game.i_Selectedcot = 4;
		Assert.Contains("ads ShowLeadboltAlert", Run(Room));
		Assert.Contains("sprite=cot (1)", Show("cot"));
		Assert.Contains("sprite=sofa (1)", Show("sofa"));
		Assert.Contains("sprite=wallpaper (1)", Show("wallpaper"));
		Assert.Same(Loaded("wallpaperCollection Data/wallpaperCollection"), GameObject.Find("wallpaper").GetComponent<tk2dSprite>().Collection);

		// With the dialog flag on, stored indexes are kept: toy 5 and background 9 show, and index
		// 9 switches the wallpaper to the second collection.
		Game.isdialog_open = true;
		Game.i_Selectedtoy = 5;
		Game.i_Selectedbg = 9;
		// Clearing ADS_LOCKED stops the alert ad call that the first room printed.
		Run("pref ADS_LOCKED 0");
		Assert.DoesNotContain("ads", Run("add Room2 DressupScene mat=mat toy=toy sofa=sofa cot=cot wallpaper=wallpaper", "wait 0.05"));
		Assert.Contains("sprite=toy (5)", Show("toy"));
		Assert.Contains("sprite=wallpaper (9)", Show("wallpaper"));
		Assert.Same(Loaded("wallpaper2Collection Data/wallpaper2Collection"), GameObject.Find("wallpaper").GetComponent<tk2dSprite>().Collection);
	}

	[Fact]
	public void ForwardSlidesTheRoomAwayAndShowsAnAdAtTheEnd()
	{
		Run(Room);
		string printed = Run("send Room forward");
		Assert.Contains("sound nicejob", printed);
		Assert.Contains("particles=playing", Show("final1"));
		// The ad call comes only after the slide has run, about a second after forward.
		Assert.Contains("ads ShowChartboostManually", Run("wait 1.1"));
		Assert.Contains("pos=0,-8,0", Show("move"));
		Assert.Contains("pos=-4.85,0,0", Show("fb_btns"));

		// Over the two-second wait, cross raises the buttons to y 1.57 and slides the dialog off
		// to x -8.94.
		Run("send Room cross", "wait 2");
		Assert.Contains("pos=-4.85,1.57,0", Show("fb_btns"));
		Assert.Contains("pos=-8.94,0,0", Show("fb_dialog"));
	}

	[Theory]
	[InlineData("restore", 2)]
	[InlineData("back", 2)]
	[InlineData("home", 1)]
	public void RoomButtonsLeave(string button, int level)
	{
		Run("add in_game_sound BgSoundController");
		Run(Room);
		Assert.Contains("level " + level, Run("send Room " + button, "wait 0.02"));
		// Only going home (level 1) removes the in-game music object; restore and back keep it.
		Assert.Equal(level == 1, Show("in_game_sound") == "in_game_sound: none");
	}

	[Fact]
	public void ACategoryBuildsItsRowOfItemsWithLocksWhereFlagged()
	{
		Run(Room);
		Run("pref COT_2_LOCKED 0", "pref COT_3_LOCKED 1", "send Room Cot", "wait 0.05");
		Transform content = GameObject.Find("Content").transform;
		// Each category makes fifteen items in one row: the first sits at x 0.3 and the fifteenth
		// at 28.3, a step of 2 per item.
		Assert.Equal(15, content.childCount);
		Assert.Equal("cot (1)", content.GetChild(0).name);
		Assert.Equal("cot (15)", content.GetChild(14).name);
		Assert.Equal(0.3f, content.GetChild(0).localPosition.x, 3);
		Assert.Equal(28.3f, content.GetChild(14).localPosition.x, 3);
		Assert.Equal(content.GetChild(0).localPosition.y, content.GetChild(14).localPosition.y);
		// Item 2's flag is 0, so it gets no lock child; item 3's flag is 1, and item 1, whose flag
		// was never set, still gets a lock.
		Assert.Equal(0, content.GetChild(1).childCount);
		Assert.Equal("lock", content.GetChild(2).GetChild(0).name);
		Assert.Equal("lock", content.GetChild(0).GetChild(0).name);

		// Switching category replaces the row, so the old cot items no longer exist.
		Run("send Room Sofa", "wait 0.05");
		Assert.Equal(15, content.childCount);
		Assert.Equal("sofa (1)", content.GetChild(0).name);
		Assert.Equal("cot (1): none", Show("\"cot (1)\""));
	}

	[Theory]
	[InlineData("Cot", "cot", "sparkles_cot")]
	[InlineData("Mat", "mat", "sparkles_mat")]
	[InlineData("Sofa", "sofa", "sparkles_sofa")]
	[InlineData("Toy", "toy", "sparkles_toy")]
	[InlineData("Wallpaper", "wallpaper", "sparkles1")]
	public void AnOpenItemDressesTheRoom(string category, string item, string sparkles)
	{
		Run(Room);
		// Tapping (1) plays no sparkle sound. Tapping (3) changes the sprite, plays that
		// category's sparkles and stores 3 in the matching i_Selected field, which for wallpaper
		// is i_Selectedbg.
		Assert.DoesNotContain("sound_sparkles", Run("send Room " + category, "wait 0.05", "tap \"" + item + " (1)\""));
		Assert.Contains("sprite=" + item + " (1)", Show(item));
		Run("tap \"" + item + " (3)\"");
		Assert.Contains("sprite=" + item + " (3)", Show(item));
		Assert.Contains("particles=playing", Show(sparkles));
		int chosen = (int)typeof(GameManager).GetField("i_Selected" + (item == "wallpaper" ? "bg" : item)).GetValue(Game);
		Assert.Equal(3, chosen);
	}

	[Fact]
	public void ALateWallpaperComesFromTheSecondCollectionAndALockedItemGoesToTheStore()
	{
		Run(Room);
		Run("send Room Wallpaper", "wait 0.05", "tap \"wallpaper (9)\"");
		Assert.Contains("sprite=wallpaper (9)", Show("wallpaper"));
		Assert.Same(Loaded("wallpaper2Collection Data/wallpaper2Collection"), GameObject.Find("wallpaper").GetComponent<tk2dSprite>().Collection);

		// A locked wallpaper loads level 4 instead of dressing the room, so the selection stays at
		// 9.
		Run("pref BG_12_LOCKED 1");
		Assert.Contains("level 4", Run("tap \"wallpaper (12)\""));
		Assert.Equal(9, Game.i_Selectedbg);
	}
}
