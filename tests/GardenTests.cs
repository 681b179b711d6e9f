/*
 * Plays the pot, birdcage, perch and outlet puzzles through named scene handlers, then checks slot
 * sprites and codes, save keys, close-up sprites and played clips. Each test, and each block of
 * the unselected-item test, starts from Play.Continue, which wipes the save and writes only the
 * listed keys. Item buttons count from 1 and slots from 0, so PushItemButton_1 selects slot 0.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The plant pot, the birdcage, the perches and the TV outlet with the charger: each job from a
/// saved game through the game's own taps, and the rule that an item acts only when selected.
/// </summary>
public class GardenTests
{
	[Fact]
	public void PlantPotGivesLeafAndKeyTakesSeedAndRainAndGrowsWithTheClock()
	{
		// Slot 0 holds the scoop (13) and slot 1 the seed (15), so the leaf and the key taken
		// below land in slots 2 and 3, the first empty ones.
		Play.Continue(("itemButtonPic_0", 13), ("itemButtonPic_1", 15));

		Play.Tap("PushButton_Nappa", "PushButton_Nappa_get", "PushItemBackButton");
		Assert.Equal(("item_nappa", 10), Play.Slot(2));
		Assert.False(Play.Shown("image_nappa"));

		// Drops the clips played so far, so the next Sounds call holds only what the dig plays.
		Play.Sounds();
		Play.Tap("PushItemButton_1", "PushButton_Nappa_get");
		Assert.Equal("room_03_up_03_3", Play.Sprite("ImageEnlargement"));
		Assert.Equal(1, PlayerPrefs.GetInt("uekibachi_int"));
		Assert.Contains("shovel", Play.Sounds());

		// At stage 1 a tap on the pot with nothing selected gives the key and sets stage 2.
		Play.Tap("PushButton_Nappa_get", "PushItemBackButton");
		Assert.Equal(("keyPicture", 17), Play.Slot(3));
		Assert.Equal(2, PlayerPrefs.GetInt("uekibachi_int"));

		Play.Tap("PushItemButton_2", "PushButton_Nappa_get");
		Assert.Equal(("btnEmptyPicture", 0), Play.Slot(1));
		Assert.Equal(3, PlayerPrefs.GetInt("uekibachi_int"));
		Assert.Equal("room_03_up_03_1", Play.Sprite("ImageEnlargement"));

		// Four clock taps bring the rain; the selected scoop at the rainy window fills with water.
		Play.Tap("PushButtonBack", "PushButton_clock", "PushButton_clock", "PushButton_clock", "PushButton_clock");
		// The selected scoop becomes code 14 where it is, in slot 0, rather than moving to another
		// slot.
		Play.Tap("PushItemButton_1", "PushButton_window_crash", "PushItemBackButton", "PushButtonBack");
		Assert.Equal(("item_scop_2", 14), Play.Slot(0));

		// Watering the stem uses the scoop up.
		Play.Sounds();
		Play.Tap("PushButton_Nappa", "PushItemButton_1", "PushButton_Nappa_get");
		Assert.Equal(("btnEmptyPicture", 0), Play.Slot(0));
		Assert.Equal(4, PlayerPrefs.GetInt("uekibachi_int"));
		Assert.Contains("water", Play.Sounds());

		// From stage 4 the third clock tap grows the plant, the sixth grows it again.
		Play.Tap("PushButtonBack", "PushButton_clock", "PushButton_clock");
		// Counting restarts after the watering: two clock taps leave stage 4 with the leaf hidden,
		// the third makes stage 5, and three more make stage 6.
		Assert.Equal(4, PlayerPrefs.GetInt("uekibachi_int"));
		Assert.False(Play.Shown("image_nappa"));
		Play.Tap("PushButton_clock");
		Assert.Equal(5, PlayerPrefs.GetInt("uekibachi_int"));
		Assert.True(Play.Shown("image_nappa"));
		Assert.Equal("image_naapa_2", Play.Sprite("image_nappa"));
		Play.Tap("PushButton_clock", "PushButton_clock", "PushButton_clock");
		Assert.Equal(6, PlayerPrefs.GetInt("uekibachi_int"));
		Assert.Equal("image_naapa_3", Play.Sprite("image_nappa"));
	}

	[Fact]
	public void BirdcageOpensWithTheSelectedKeyThenGivesTheBattery()
	{
		Play.Continue(("itemButtonPic_0", 17));

		Play.Tap("PushButton_torikago");
		Assert.Equal("room_01_up_01", Play.Sprite("ImageEnlargement"));
		Assert.False(Play.Shown("torikago_open_image"));

		Play.Sounds();
		// Assert.Equal on the clip array also checks order: key_1, then habataki, and nothing
		// else.
		Play.Tap("PushItemButton_1", "torikago_key_battery");
		Assert.Equal(("btnEmptyPicture", 0), Play.Slot(0));
		Assert.True(Play.Shown("torikago_open_image"));
		Assert.Equal("room_01_up_03", Play.Sprite("ImageEnlargement"));
		Assert.Equal(1, PlayerPrefs.GetInt("r1_int "));
		Assert.Equal(new[] { "key_1", "habataki" }, Play.Sounds());

		// The second tap needs no selected item: the slot the key freed takes the battery and
		// r1_int goes to 2.
		Play.Tap("torikago_key_battery");
		Assert.Equal(("item_battery", 1), Play.Slot(0));
		Assert.Equal("room_01_up_04", Play.Sprite("ImageEnlargement"));
		Assert.Equal(2, PlayerPrefs.GetInt("r1_int "));
	}

	[Fact]
	public void PerchesInTheRightOrderGiveTheCharger()
	{
		// Red, blue, leaf, yellow in slots 0 to 3; the open cage lets the leaf be used.
		Play.Continue(("itemButtonPic_0", 3), ("itemButtonPic_1", 2), ("itemButtonPic_2", 10),
			("itemButtonPic_3", 4), ("r1_int ", 2));

		Play.Tap("PushButton_R4_tomarigi");
		// Each slot is selected just before its perch tap: red on perch 1, blue on 2, the leaf on
		// 3. tomarigi_int stays 0 until the fourth perch is filled.
		Play.Tap("PushItemButton_1", "PushButtonTomarigi_1", "PushItemButton_2", "PushButtonTomarigi_2");
		Play.Tap("PushItemButton_3", "PushButtonTomarigi_3");
		Assert.Equal(new[] { 2, 3, 4 }, new[] { PlayerPrefs.GetInt("tomarigiNumber_1"),
			PlayerPrefs.GetInt("tomarigiNumber_2"), PlayerPrefs.GetInt("tomarigiNumber_3") });
		Assert.Equal("tomarigi_bird", Play.Sprite("Button_tomarigi_2"));
		Assert.Equal(0, PlayerPrefs.GetInt("tomarigi_int"));

		Play.Sounds();
		Play.Tap("PushItemButton_4", "PushButtonTomarigi_4");
		Assert.Equal(1, PlayerPrefs.GetInt("tomarigiNumber_4"));
		Assert.Equal(1, PlayerPrefs.GetInt("tomarigi_int"));
		Assert.Contains("answer", Play.Sounds());

		// The charger takes slot 0, the first empty slot, which the red bird freed.
		Play.Tap("tomarigi_sita_Get");
		Assert.Equal(("item_charger", 5), Play.Slot(0));
		Assert.Equal("tomarigi_sita_kara", Play.Sprite("Image_tomarigi_sita"));
		Assert.Equal(2, PlayerPrefs.GetInt("tomarigi_int"));
	}

	[Fact]
	public void OutletTurnsTheTvOnAndOffAndChargesTheBattery()
	{
		Play.Continue(("itemButtonPic_0", 6), ("charger_int", 1));
		Assert.False(Play.Shown("pic_display"));

		Play.Sounds();
		// With nothing selected the outlet tap switches the TV on; a second tap switches it off
		// again.
		Play.Tap("PushButton_TV_concent", "cat_open");
		Assert.Equal("stagePic02_03_2", Play.Sprite("ImageEnlargement"));
		Assert.True(Play.Shown("pic_display"));
		Assert.Equal(1, PlayerPrefs.GetInt("tv_outlet_int"));
		Assert.Equal(new[] { "E", "tv_se" }, Play.Sounds());

		Play.Tap("cat_open");
		Assert.Equal("stagePic02_03_1", Play.Sprite("ImageEnlargement"));
		Assert.False(Play.Shown("pic_display"));
		Assert.Equal(0, PlayerPrefs.GetInt("tv_outlet_int"));

		// With the charger (code 6) selected, the same tap returns the battery, code 1, to slot 0
		// and sets charger_int 3, the value the other tests seed for a charged battery.
		Play.Tap("PushItemButton_1", "cat_open");
		Assert.Equal(("item_battery", 1), Play.Slot(0));
		Assert.Equal(3, PlayerPrefs.GetInt("charger_int"));
		Assert.Equal(0, PlayerPrefs.GetInt("tv_outlet_int"));
		Assert.Equal("stagePic02_03_1", Play.Sprite("ImageEnlargement"));
		Assert.False(Play.Shown("pic_display"));
	}

	[Fact]
	public void AnItemThatIsNotSelectedDoesNothingAndLeavesTapsFree()
	{
		// The key at the birdcage.
		Play.Continue(("itemButtonPic_0", 17));
		// The key is held but not selected, so the cage tap leaves the slot, r1_int and the
		// close-up unchanged.
		Play.Tap("PushButton_torikago", "torikago_key_battery");
		Assert.Equal("keyPicture", Play.Sprite("itemButtonPic_0"));
		Assert.Equal(0, PlayerPrefs.GetInt("r1_int "));
		Assert.Equal("room_01_up_01", Play.Sprite("ImageEnlargement"));
		Play.Tap("PushItemButton_1", "torikago_key_battery");
		Assert.Equal(1, PlayerPrefs.GetInt("r1_int "));

		// The scoop at the pot.
		Play.Continue(("nappa_bool", 1), ("itemButtonPic_0", 13));
		// nappa_bool 1 lets the pot be reached without taking the leaf first.
		Play.Tap("PushButton_Nappa", "PushButton_Nappa_get");
		Assert.Equal("stagePic01_03_1", Play.Sprite("ImageEnlargement"));
		Assert.Equal(0, PlayerPrefs.GetInt("uekibachi_int"));
		Play.Tap("PushItemButton_1", "PushButton_Nappa_get");
		Assert.Equal(1, PlayerPrefs.GetInt("uekibachi_int"));

		// The scoop at the rainy window: only the rain close-up.
		Play.Continue(("itemButtonPic_0", 13));
		Play.Tap("PushButton_clock", "PushButton_clock", "PushButton_clock", "PushButton_clock", "PushButton_window_crash");
		Assert.Equal("windows_cloud", Play.Sprite("ImageEnlargement"));
		Assert.Equal(("item_scop", 13), Play.Slot(0));

		// The red bird at an empty perch.
		Play.Continue(("itemButtonPic_0", 3));
		Play.Tap("PushButton_R4_tomarigi", "PushButtonTomarigi_1");
		Assert.Equal("item_bird_red", Play.Sprite("itemButtonPic_0"));
		Assert.Equal(0, PlayerPrefs.GetInt("tomarigiNumber_1"));
		Play.Tap("PushItemButton_1", "PushButtonTomarigi_1");
		Assert.Equal(2, PlayerPrefs.GetInt("tomarigiNumber_1"));
	}

	[Fact]
	public void UsedWateredScoopComesBackAsTheEmptyScoopAfterAContinue()
	{
		// No stage key is seeded, so the pot reads 0 here; watering then leaves item_scop, code
		// 13, in the slot, instead of emptying it as it does at stage 3.
		Play.Continue(("nappa_bool", 1), ("itemButtonPic_0", 14));
		Play.Tap("PushButton_Nappa", "PushItemButton_1", "PushButton_Nappa_get");
		Assert.Equal(("item_scop", 13), Play.Slot(0));

		// Player.Start returns to the title without Play.Title, which would delete the save, so
		// the continue below restores slot 0 from what the watering wrote.
		Player.Start();
		Play.Tap("PushGameContinueButton");
		Assert.Equal("GameScene", Player.scene);
		Assert.Equal("item_scop", Play.Sprite("itemButtonPic_0"));
	}
}
