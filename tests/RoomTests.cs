/*
 * Checks the room view, the item bar, item combining, the hints and the touch lock through named
 * handlers. WallX, ItemY and CloseUp read live scene objects, so each assertion reflects the taps
 * made before it. Several tests end with a tap that must still act, which shows the touch lock was
 * released.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Looking around the room, the item bar, combining items and the hints, and the touch lock that
/// they all share.
/// </summary>
public class RoomTests
{
	/// <summary>The x of the wall strip: wall n sits at -(n-1)*1000.</summary>
	private static float WallX()
	{
		return Play.Object("panelWalls").transform.localPosition.x;
	}

	/// <summary>The y of the enlarged item: 187 shown, 1160 put away.</summary>
	private static float ItemY()
	{
		return Play.Object("ItemEnlargement").transform.localPosition.y;
	}

	private static bool CloseUp()
	{
		// Judged by whether the close-up's Image is enabled, not by whether its object is active.
		return Play.Object("ImageEnlargement").GetComponent<Image>().enabled;
	}

	[Fact]
	public void LookAroundTurnsThroughFourWallsAndBackLeavesACloseUp()
	{
		Play.NewGame();
		Assert.Equal(0f, WallX());
		Play.Tap("PushButtonRight");
		Assert.Equal(-1000f, WallX());
		Play.Tap("PushButtonRight", "PushButtonRight");
		Assert.Equal(-3000f, WallX());
		// Turning wraps both ways. A fourth right turn from wall 4 at -3000 returns to wall 1 at
		// 0, and a left turn from 0 goes back to -3000.
		Play.Tap("PushButtonRight");
		Assert.Equal(0f, WallX());
		Play.Tap("PushButtonLeft");
		Assert.Equal(-3000f, WallX());

		Play.Tap("PushButton_door");
		Assert.True(CloseUp());
		Assert.Equal("room_01_up_door", Play.Sprite("ImageEnlargement"));
		Assert.True(Play.Shown("buttonBack"));
		Assert.False(Play.Shown("buttonLeft") || Play.Shown("buttonRight"));

		// Back hides the back and door battery buttons, restores both arrows and keeps the wall
		// the close-up was opened from.
		Play.Tap("PushButtonBack");
		Assert.False(CloseUp());
		Assert.False(Play.Shown("buttonBack") || Play.Shown("door_bottun_battery"));
		Assert.True(Play.Shown("buttonLeft") && Play.Shown("buttonRight"));
		Assert.Equal(-3000f, WallX());
	}

	[Fact]
	public void PickedUpItemFillsFirstEmptySlotAndCyclesSelectEnlargeClose()
	{
		// Slots 0 and 2 hold codes 1 and 12, so the driver goes into slot 1, the first empty one,
		// and is enlarged at once at y 187.
		Play.Continue(("itemButtonPic_0", 1), ("itemButtonPic_2", 12));
		Play.Tap("PushButton_Nezumi_Hikidasi", "cat_open", "get_driver");
		Assert.Equal(("item_driver", 7), Play.Slot(1));
		Assert.Equal("item_driver", Play.Sprite("ItemEnlargement"));
		Assert.Equal(187f, ItemY());

		Play.Tap("PushItemBackButton");
		Assert.Equal(1160f, ItemY());
		Assert.False(Play.Shown("ItemBackButton"));

		// Item button taps cycle: the first selects without enlarging, the second enlarges, and
		// the third puts the item away and clears the selection.
		Play.Tap("PushItemButton_2");
		Assert.Equal("item_btn_sprite_2", Play.Sprite("itemButton_1"));
		Assert.Equal(1160f, ItemY());
		Play.Tap("PushItemButton_2");
		Assert.Equal(187f, ItemY());
		Assert.Equal("item_driver", Play.Sprite("ItemEnlargement"));
		Assert.True(Play.Shown("ItemBackButton"));
		Play.Tap("PushItemButton_2");
		Assert.Equal(1160f, ItemY());
		Assert.Equal("item_btn_sprite_1", Play.Sprite("itemButton_1"));
		Assert.False(Play.Shown("ItemBackButton"));
	}

	[Fact]
	public void BatteryGoesIntoMouseChargerAndLightAndComesBack()
	{
		// Slot 1 battery, 2 toy mouse, 3 charger, 4 light.
		Play.Continue(("itemButtonPic_0", 1), ("itemButtonPic_1", 12), ("itemButtonPic_2", 5), ("itemButtonPic_3", 8));

		// Two taps enlarge the toy mouse. Selecting slot 0's battery and tapping item_gousei puts
		// the battery in and empties slot 0, and two more taps take it back out.
		Play.Tap("PushItemButton_2", "PushItemButton_2", "PushItemButton_1", "item_gousei");
		Assert.Equal(("btnEmptyPicture", 0), Play.Slot(0));
		Assert.Equal(1, PlayerPrefs.GetInt("nezumi_int"));
		Play.Tap("item_gousei", "item_gousei");
		Assert.Equal(("item_battery", 1), Play.Slot(0));
		Assert.Equal(0, PlayerPrefs.GetInt("nezumi_int"));

		// In the charger, the battery turns the slot 2 item into item_charger_2, code 6; one
		// item_gousei tap reverses this.
		Play.Tap("PushItemBackButton", "PushItemButton_3", "PushItemButton_3", "PushItemButton_1", "item_gousei");
		Assert.Equal("btnEmptyPicture", Play.Sprite("itemButtonPic_0"));
		Assert.Equal(("item_charger_2", 6), Play.Slot(2));
		Assert.Equal(1, PlayerPrefs.GetInt("charger_int"));
		Play.Tap("item_gousei");
		Assert.Equal(("item_battery", 1), Play.Slot(0));
		Assert.Equal(("item_charger", 5), Play.Slot(2));
		Assert.Equal(0, PlayerPrefs.GetInt("charger_int"));

		Play.Tap("PushItemBackButton", "PushItemButton_4", "PushItemButton_4", "PushItemButton_1", "item_gousei");
		Assert.Equal("btnEmptyPicture", Play.Sprite("itemButtonPic_0"));
		Assert.Equal(1, PlayerPrefs.GetInt("light_int"));
		Assert.Equal("item_light", Play.Sprite("ItemEnlargement"));
		Play.Tap("item_gousei");
		Assert.Equal(("item_battery", 1), Play.Slot(0));
		Assert.Equal(0, PlayerPrefs.GetInt("light_int"));
	}

	[Fact]
	public void HintShowsTheNextStepAfterAWatchedAdAndNoneAfterASkippedOne()
	{
		// The driver and the scoop are found: the next step is digging the pot.
		Play.Continue(("driver_open_int", 1), ("scop_bool", 1));
		Play.Tap("PushButtoHint", "Push_hint_no");
		Assert.False(Play.Shown("Hint_panel"));
		Play.Sounds();

		Play.Tap("PushButtoHint");
		Assert.True(Play.Shown("Hint_panel"));
		Assert.Equal(new[] { "B" }, Play.Sounds());
		// Title sets the ad result to Finished, so yes shows the hint; with the driver and scoop
		// found, it is Hint 3.
		Play.Tap("Push_hint_yes");
		Assert.False(Play.Shown("Hint_panel"));
		Assert.True(Play.Shown("Hint_Text_panel"));
		Assert.Equal("Hint 3", Play.Text("Hint_Text_text_title"));
		Assert.Contains("スコップ", Play.Text("Hint_Text_text"));
		Play.Tap("Push_hint_text_close");
		Assert.False(Play.Shown("Hint_Text_panel"));

		// A skipped ad shows neither panel, and the arrow tap after it must still move the wall.
		Advertisement.result = ShowResult.Skipped;
		Play.Tap("PushButtoHint", "Push_hint_yes");
		Assert.False(Play.Shown("Hint_panel") || Play.Shown("Hint_Text_panel"));
		Play.Tap("PushButtonRight");
		Assert.Equal(-1000f, WallX());
	}

	[Fact]
	public void TouchLockIgnoresTapsUntilTheActionEnds()
	{
		Play.NewGame();
		// Calling handlers directly, not through Player.Tap, puts several taps in one frame;
		// Player.Settle then lets the lock's delay pass.
		GameManager game = (GameManager)Player.scripts[0];

		// Two taps in one frame: the second is ignored, and the lock lifts after the delay.
		game.PushButtonRight();
		game.PushButtonRight();
		game.PushButton_door();
		Player.Settle();
		// Only the first right turn took effect: -1000 is wall 2, and no close-up opened.
		Assert.Equal(-1000f, WallX());
		Assert.False(CloseUp());
		Play.Tap("PushButtonRight");
		Assert.Equal(-2000f, WallX());

		// The hint prompt holds the lock until it is answered.
		Play.Tap("PushButtoHint", "PushButtonLeft", "PushButton_door");
		Assert.Equal(-2000f, WallX());
		Assert.False(CloseUp());
		Play.Tap("Push_hint_no", "PushButtonLeft");
		Assert.Equal(-1000f, WallX());
	}

	[Fact]
	public void ItemBarKeepsOneSelectionIgnoresEmptySlotsAndHoldsBackWhileEnlarged()
	{
		Play.Continue(("itemButtonPic_0", 1), ("itemButtonPic_1", 7));
		// Selecting slot 1 clears slot 0's highlight, so only one slot is selected at a time.
		Play.Tap("PushItemButton_1", "PushItemButton_2");
		Assert.Equal("item_btn_sprite_1", Play.Sprite("itemButton_0"));
		Assert.Equal("item_btn_sprite_2", Play.Sprite("itemButton_1"));
		Play.Tap("PushItemButton_3");
		Assert.Equal("item_btn_sprite_2", Play.Sprite("itemButton_1"));
		Assert.NotEqual("item_btn_sprite_2", Play.Sprite("itemButton_2"));

		// Back does not leave a close-up while an item is enlarged over it.
		Play.Tap("PushButton_door", "PushItemButton_2", "PushButtonBack");
		Assert.True(CloseUp());
		Assert.Equal(187f, ItemY());
		Play.Tap("PushItemBackButton");
		Assert.False(Play.Shown("buttonLeft"));
		Play.Tap("PushButtonBack");
		Assert.False(CloseUp());
		Assert.True(Play.Shown("buttonLeft"));
	}

	/// <summary>
	/// With all ten slots full, what a close-up offers stays where it is, as the save says, and
	/// Back answers: the charger in the outlet, the toy mouse on the plate, the red bird in the
	/// panel, the driver, the seed, the greens, what each code drawer holds and the door battery.
	/// </summary>
	[Fact]
	public void AFullItemBarLeavesWhatIsOfferedInPlaceAndTapsFree()
	{
		(string key, int value, string[] taps)[] offers =
		{
			("nappa_bool", 0, new[] { "PushButton_Nappa_get" }),
			("cat_open_int", 1, new[] { "PushButtonNext", "cat_kan_get" }),
			("bird_open_int", 1, new[] { "PushButtonNext_2", "cat_kan_get" }),
			("nezumi_open_int", 1, new[] { "PushButton_driver_hikidasi", "cat_kan_get" }),
			("bird_yellow_bool", 0, new[] { "PushButton_gaku_01", "cat_kan_get" }),
			("door_battery_int", 1, new[] { "PushButton_door", "door_battery" }),
			("tv_outlet_int", 2, new[] { "PushButton_TV_concent", "cat_open" }),
			("plate_int", 3, new[] { "PushButton_plate", "cat_open" }),
			("r4_r_int", 1, new[] { "PushButton_R4_R_P", "cat_open" }),
			("driver_open_int", 0, new[] { "PushButton_Nezumi_Hikidasi", "cat_open", "get_driver" }),
			("r4_tane_int", 0, new[] { "tane_box", "PushButtonTane_1", "PushButtonTane_2", "PushButtonTane_2", "PushButtonTane_2",
				"PushButtonTane_2", "PushButtonTane_2", "PushButtonTane_2", "PushButtonTane_3", "PushButtonTane_3",
				"PushButtonTane_3", "PushButtonTane_4", "PushButtonTane_4", "cat_open", "cat_open" }),
		};
		// Each case fills all ten slots with code 4, seeds one progress key and taps what the
		// close-up offers. The key must keep its value, so nothing was taken. Back must then leave
		// the close-up, so the refused pickup did not hold the touch lock. taps[0] names the
		// failing case.
		foreach ((string key, int value, string[] taps) in offers)
		{
			(string, int)[] save = new (string, int)[11];
			for (int i = 0; i < 10; i++)
			{
				save[i] = ("itemButtonPic_" + i, 4);
			}
			save[10] = (key, value);
			Play.Continue(save);
			Play.Tap(taps);
			Assert.Equal(value, PlayerPrefs.GetInt(key));
			Play.Tap("PushButtonBack");
			Assert.False(CloseUp(), taps[0]);
		}
	}

	[Fact]
	public void ClosingAnItemEnlargedInTheRoomBringsTheArrowsBack()
	{
		Play.Continue(("itemButtonPic_0", 13));
		// Two taps select and then enlarge the scoop in the room view, with no close-up open, and
		// this hides the arrows.
		Play.Tap("PushItemButton_1", "PushItemButton_1");
		Assert.False(Play.Shown("buttonLeft") || Play.Shown("buttonRight"));
		Play.Tap("PushItemBackButton");
		Assert.True(Play.Shown("buttonLeft") && Play.Shown("buttonRight"));
	}
}
