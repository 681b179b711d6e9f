using UnityEngine;
using Xunit;

/// <summary>
/// The room's fourth wall behind the shutter: the cat and its floor panel, the dial and lever, the
/// seed box and the scale, the screw panel and the window hints, then the door and the clear.
/// </summary>
public class ShutterTests
{
	[Fact]
	public void CatEatsFromThePlateThenHandleLightAndBatteryPanel()
	{
		// Slots: toy mouse with its battery (12), handle (16), battery (1); the can is on the plate.
		Play.Continue(("charger_int", 3), ("nezumi_int", 1), ("plate_int", 2),
			("itemButtonPic_0", 12), ("itemButtonPic_1", 16), ("itemButtonPic_2", 1));
		Play.Sounds();
		Play.Tap("PushItemButton_1", "PushButton_R4_C_P");
		Assert.Contains("Cat", Play.Sounds());
		Assert.Equal("btnEmptyPicture", Play.Sprite("itemButtonPic_0"));
		Assert.Equal(1, PlayerPrefs.GetInt("cat_int"));
		Assert.Equal(2, PlayerPrefs.GetInt("plate_int"));

		// The mouse the cat left is taken back.
		Play.Tap("Push_sute_Mouse", "PushItemBackButton");
		Assert.Equal(("item_nezumi", 12), Play.Slot(0));
		Assert.Equal(2, PlayerPrefs.GetInt("cat_int"));

		// Behind the fed cat: the handle opens the panel and gives the light.
		Play.Tap("PushButton_R4_C_P");
		Assert.Equal("room_04_c_p0", Play.Sprite("ImageEnlargement"));
		Play.Tap("PushItemButton_2", "cat_open");
		Assert.Equal("room_04_c_p2", Play.Sprite("ImageEnlargement"));
		Assert.Equal(0, PlayerPrefs.GetInt("itemButtonPic_1"));
		Play.Tap("get_light");
		Assert.Equal(("item_light", 8), Play.Slot(1));
		Assert.Equal(2, PlayerPrefs.GetInt("r4_c_p_int"));

		// The charged battery lights the floor panel; the first button turns off (1+2+2+4 - 1 = 8).
		Play.Tap("PushItemBackButton", "PushButtonBack", "PushButton_R4_C_P");
		Assert.True(Play.Shown("Btn_r4_cp_battery"));
		Assert.False(Play.Shown("r4_cp_Image"));
		Play.Tap("PushItemButton_3", "PushUnderBattery");
		Assert.Equal("button_under_battery", Play.Sprite("Btn_r4_cp_battery"));
		Assert.True(Play.Shown("r4_cp_Image"));
		Assert.True(Play.Shown("Btn_under_cp_3"));
		Assert.Equal(1, PlayerPrefs.GetInt("Btn_r4_cp_battery_int"));
		Assert.Equal(0, PlayerPrefs.GetInt("itemButtonPic_2"));
		Play.Tap("PushButtonUnder_1");
		Assert.Equal("t_d1c", Play.Sprite("Btn_under_cp_0"));
		Assert.Equal("under_image_8", Play.Sprite("r4_cp_Image"));
	}

	[Fact]
	public void DialAndLeverOpenTheShutterThenSeedBoxAndScale()
	{
		Play.Continue(("itemButtonPic_0", 4));
		// Lever pulls at dial positions 0, 2, 3, 1, 0.
		Play.Tap("PushButton_R4_L_P");
		Pull(0);
		Pull(2);
		Pull(1);
		Pull(2);
		Play.Sounds();
		Pull(3);
		Assert.Contains("shatter", Play.Sounds());
		Assert.Equal(1, PlayerPrefs.GetInt("lever_int"));
		// Once open, the lever close-up no longer opens.
		Play.Tap("PushButtonBack", "PushButton_R4_L_P");
		Assert.False(Play.Shown("img_p_dial"));

		// Seed box code 1632, then the lid, then the seed.
		Play.Tap("tane_box", "PushButtonTane_1");
		for (int i = 0; i < 6; i++)
		{
			Play.Tap("PushButtonTane_2");
		}
		Play.Tap("PushButtonTane_3", "PushButtonTane_3", "PushButtonTane_3", "PushButtonTane_4");
		Assert.DoesNotContain("answer", Play.Sounds());
		Play.Tap("PushButtonTane_4");
		Assert.Contains("answer", Play.Sounds());
		Play.Tap("cat_open");
		Assert.Equal("room_04_up_tane_P_2", Play.Sprite("ImageEnlargement"));
		Play.Tap("cat_open");
		Assert.Equal(("item_seed", 15), Play.Slot(1));

		// The yellow bird on the scale and back.
		Play.Tap("PushItemBackButton", "PushButtonBack", "keiryouki");
		Assert.Equal("room_04_up_K_P_0", Play.Sprite("ImageEnlargement"));
		Play.Tap("PushItemButton_1", "keiryouki_up");
		Assert.Equal("room_04_up_K_P_1", Play.Sprite("ImageEnlargement"));
		Assert.Equal("keiryou_bird_yellow", Play.Sprite("Image_keiryo_bird"));
		Assert.Equal("btnEmptyPicture", Play.Sprite("itemButtonPic_0"));
		Assert.Equal(1, PlayerPrefs.GetInt("keiryouki_int"));
		Play.Tap("keiryouki_up");
		Assert.Equal(("item_bird_yellow", 4), Play.Slot(0));
		Assert.Equal(0, PlayerPrefs.GetInt("keiryouki_int"));
		Assert.False(Play.Shown("Image_keiryo_bird"));
	}

	[Fact]
	public void DriverOpensTheScrewPanelAndTheLitLightShowsTheHints()
	{
		// Slots: driver (7), lit light (9); the drawer handle is already off.
		Play.Continue(("driver_open_int", 2), ("itemButtonPic_0", 7), ("itemButtonPic_1", 9));
		Play.Tap("PushButton_R4_R_P", "PushItemButton_1", "neji_4_open");
		Assert.Equal("room_04_up_R_P_1", Play.Sprite("ImageEnlargement"));
		Assert.False(Play.Shown("neji_open_4"));
		Assert.Equal(1, PlayerPrefs.GetInt("r4_r_int"));
		Assert.Equal(0, PlayerPrefs.GetInt("itemButtonPic_0"));
		Play.Tap("cat_open");
		Assert.Equal(("item_bird_red", 3), Play.Slot(0));
		Assert.Equal("room_04_panel_nonbird", Play.Sprite("image_panel_bird"));
		Assert.Equal(2, PlayerPrefs.GetInt("r4_r_int"));

		// The empty panel lit with the light.
		Play.Tap("PushItemBackButton", "PushButtonBack", "PushButton_R4_R_P", "cat_open");
		Assert.Equal("room_04_up_R_P_2", Play.Sprite("ImageEnlargement"));
		Play.Tap("PushItemButton_2", "cat_open");
		Assert.Equal("room_04_up_R_P_3", Play.Sprite("ImageEnlargement"));

		// Night falls at the window after one tap on the clock; the cat there shows in the light.
		Play.Tap("PushButtonBack", "PushButton_clock", "PushButton_window");
		Assert.Equal("windows_cat01", Play.Sprite("ImageEnlargement"));
		Play.Tap("cat_open");
		Assert.Equal("windows_cat02", Play.Sprite("ImageEnlargement"));
	}

	[Fact]
	public void ChargedBatteryAndColourCodeOpenTheDoorToTheClear()
	{
		Play.Continue(("charger_int", 3), ("itemButtonPic_0", 1));
		Play.Tap("PushButton_door", "PushItemButton_1", "door_battery");
		Assert.Equal("image_door_1", Play.Sprite("img_door_battery_open"));
		Assert.Equal(1, PlayerPrefs.GetInt("door_battery_int"));
		Assert.Equal(0, PlayerPrefs.GetInt("itemButtonPic_0"));
		// Upper row 0, 3, 4 and lower row 2, 5, 0.
		Play.Tap("PushButtonDoor_up02", "PushButtonDoor_up02", "PushButtonDoor_up02",
			"PushButtonDoor_up03", "PushButtonDoor_up03", "PushButtonDoor_up03", "PushButtonDoor_up03",
			"PushButtonDoor_sita01", "PushButtonDoor_sita01",
			"PushButtonDoor_sita02", "PushButtonDoor_sita02", "PushButtonDoor_sita02", "PushButtonDoor_sita02");
		Assert.Equal(0, PlayerPrefs.GetInt("button_door_open_int"));
		Play.Sounds();
		Play.Tap("PushButtonDoor_sita02");
		Assert.Contains("answer", Play.Sounds());
		Assert.Equal(1, PlayerPrefs.GetInt("button_door_open_int"));
		Assert.False(Play.Shown("btn_door_color_0"));

		// A tap on the battery of the unlocked door leaves the door free to open.
		Play.Tap("door_battery", "game_clear");
		Assert.Equal("ClearScene", Player.scene);
		Assert.Equal(1, PlayerPrefs.GetInt("clear_bool"));
		string[] sounds = Play.Sounds();
		Assert.Contains("door_open", sounds);
		Assert.Equal("jingl", sounds[sounds.Length - 1]);
		Play.Tap("PushGameStartButton");
		Assert.Equal("TitleScene", Player.scene);
	}

	[Fact]
	public void ContinueRestoresTheChargedBatteryInTheDoor()
	{
		Play.Continue(("door_battery_int", 1), ("charger_int", 3));
		Assert.Equal("image_door_1", Play.Sprite("img_door_battery_open"));
	}

	[Fact]
	public void CatAndLeverRefuseWhatIsOutOfTurn()
	{
		// The toy mouse is eaten only with its battery in (nezumi_int 1) and the battery charged
		// (charger_int 3); otherwise the cat mews and the mouse stays.
		foreach ((string key, int value) in new[] { ("charger_int", 3), ("nezumi_int", 1) })
		{
			Play.Continue((key, value), ("itemButtonPic_0", 12));
			Play.Sounds();
			Play.Tap("PushItemButton_1", "PushButton_R4_C_P");
			Assert.Contains("Cat_3", Play.Sounds());
			Assert.Equal("item_nezumi", Play.Sprite("itemButtonPic_0"));
			Assert.Equal(0, PlayerPrefs.GetInt("cat_int"));
		}

		// A pull out of order starts the sequence again: 0, 2, 3, then 2, then 1, 0 stays shut.
		Play.Continue();
		Play.Tap("PushButton_R4_L_P");
		Pull(0);
		Pull(2);
		Pull(1);
		Pull(3);
		Pull(3);
		Pull(3);
		Assert.Equal(0, PlayerPrefs.GetInt("lever_int"));
	}

	[Fact]
	public void DoorBatteryRulesAndTakingItBackResetsTheCode()
	{
		// An uncharged battery lights nothing: the upper row ignores taps.
		Play.Continue(("itemButtonPic_0", 1));
		Play.Tap("PushButton_door", "PushItemButton_1", "door_battery");
		Assert.Equal("image_door_0", Play.Sprite("img_door_battery_open"));
		Assert.Equal(1, PlayerPrefs.GetInt("door_battery_int"));
		Play.Sounds();
		Play.Tap("PushButtonDoor_up02");
		Assert.Empty(Play.Sounds());

		// Charged: one step of the code, then the battery back out and in again starts from 0.
		Play.Continue(("charger_int", 3), ("itemButtonPic_0", 1));
		Play.Tap("PushButton_door", "PushItemButton_1", "door_battery", "PushButtonDoor_up02", "PushButtonDoor_sita02");
		Assert.Equal("button_door_ue_1", Play.Sprite("btn_door_color_ue_1"));
		Play.Tap("door_battery");
		Assert.Equal(("item_battery", 1), Play.Slot(0));
		Assert.Equal(0, PlayerPrefs.GetInt("door_battery_int"));
		Assert.False(Play.Shown("img_door_battery_open"));
		Assert.Equal("r1_door_btn_01", Play.Sprite("btn_door_color_ue_1"));
		Play.Tap("PushItemBackButton", "PushItemButton_1", "door_battery", "PushButtonDoor_up02", "PushButtonDoor_sita02");
		Assert.Equal("button_door_ue_1", Play.Sprite("btn_door_color_ue_1"));
		Assert.Equal("button_door_sita_1", Play.Sprite("btn_door_color_1"));
	}

	/// <summary>Turns the dial by that many steps, then pulls the lever.</summary>
	private static void Pull(int turns)
	{
		for (int i = 0; i < turns; i++)
		{
			Play.Tap("PushButton_R4_Dial");
		}
		Play.Tap("PushButton_R4_Lever");
	}
}
