/*
 * Drives the game scene's drawer and frame puzzles through the Play helper by tapping handler
 * names. It checks the results in three ways: the sprite and shown state of named objects, the
 * item slot with its number, and the PlayerPrefs keys that record each puzzle's progress. Every
 * fact begins with Play.NewGame; only the end of the driver test resumes from chosen save values
 * through Play.Continue. The slider, lamp, three-button and frame puzzles share one order: open
 * the view, enter the code, tap cat_open, then take the item through TakeInto0.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The code drawers and the frame: the slider, lamp and three-button drawers, the picture frame
/// with its nine panels, and the driver drawer with its handle.
/// </summary>
public class DrawerTests
{
	/// <summary>
	/// Two taps, yet the tests expect three sounds, E, E and answer; the last test enters the same
	/// pair a second time after Back.
	/// </summary>
	private static readonly string[] sliderCode = { "PushButtonSlider_1", "PushButtonSlider_4" };

	/// <summary>
	/// Taps per lamp: 1 twice, 2 once, 3 three times, 4 twice, 5 once, 6 three times. The
	/// wrong-code test taps each lamp one time fewer, so lamps 2 and 5 get no tap.
	/// </summary>
	private static readonly string[] lampCode =
	{
		"PushButtonLamp_1", "PushButtonLamp_1", "PushButtonLamp_2", "PushButtonLamp_3", "PushButtonLamp_3", "PushButtonLamp_3",
		"PushButtonLamp_4", "PushButtonLamp_4", "PushButtonLamp_5", "PushButtonLamp_6", "PushButtonLamp_6", "PushButtonLamp_6",
	};

	/// <summary>
	/// The order is 1, 1, 2, 3, 2, 3; the wrong-code test breaks it with a second 2 before the
	/// first 3.
	/// </summary>
	private static readonly string[] rightCode =
	{
		"PushButtonRight_1", "PushButtonRight_1", "PushButtonRight_2", "PushButtonRight_3", "PushButtonRight_2", "PushButtonRight_3",
	};

	/// <summary>Takes what the open drawer holds and asserts it went to the first slot with its save code.</summary>
	private static void TakeInto0(string item, int code)
	{
		// cat_kan_get is the take handler for every drawer and for the frame, whatever the item.
		Play.Tap("cat_kan_get");
		Assert.Equal((item, code), Play.Slot(0));
		Assert.Equal(item, Play.Sprite("ItemEnlargement"));
	}

	[Fact]
	public void SliderDrawerGivesTheScoop()
	{
		Play.NewGame();
		Play.Tap("PushButtonNext_2");
		Assert.Equal("stagePic01_02", Play.Sprite("ImageEnlargement"));
		Assert.True(Play.Shown("buttonSlider_4"));
		// This Sounds result is thrown away; the assertion after the code expects exactly three
		// sounds.
		Play.Sounds();
		Play.Tap(sliderCode);
		Assert.Equal(new[] { "E", "E", "answer" }, Play.Sounds());
		// bird_open_int is 0 while shut, 1 after the code and 2 once the scoop is taken, as this
		// assert and the one below check.
		Assert.Equal(1, PlayerPrefs.GetInt("bird_open_int"));
		Play.Tap("cat_open");
		Assert.Equal("stagePic01_02_1", Play.Sprite("ImageEnlargement"));
		Assert.False(Play.Shown("buttonSlider_0"));
		TakeInto0("item_scop", 13);
		Assert.Equal("stagePic01_02_2", Play.Sprite("ImageEnlargement"));
		Assert.Equal(2, PlayerPrefs.GetInt("bird_open_int"));
		Assert.Equal(1, PlayerPrefs.GetInt("scop_bool"));
	}

	[Fact]
	public void LampDrawerGivesTheCatCan()
	{
		Play.NewGame();
		Play.Tap("PushButtonNext");
		Assert.Equal("stagePic01_01", Play.Sprite("ImageEnlargement"));
		Play.Tap(lampCode[0]);
		Assert.Equal("buttonPicture_1", Play.Sprite("buttonLamp_0"));
		Play.Sounds();
		// These are the other eleven taps; the first was checked alone above, where lamp 1 moved
		// to buttonPicture_1.
		Play.Tap(lampCode[1..]);
		Assert.Equal("answer", Play.Sounds()[^1]);
		// Three taps bring the sixth lamp back round to buttonPicture_0.
		Assert.Equal("buttonPicture_0", Play.Sprite("buttonLamp_5"));
		Assert.Equal(1, PlayerPrefs.GetInt("cat_open_int"));
		Play.Tap("cat_open");
		Assert.Equal("stagePic01_01_1", Play.Sprite("ImageEnlargement"));
		Assert.False(Play.Shown("buttonLamp_0"));
		TakeInto0("item_nekokan", 11);
		Assert.Equal(2, PlayerPrefs.GetInt("cat_open_int"));
		Assert.Equal(1, PlayerPrefs.GetInt("cat_kan_bool"));
	}

	[Fact]
	public void ThreeButtonDrawerGivesTheToyMouse()
	{
		Play.NewGame();
		Play.Tap("PushButton_driver_hikidasi");
		Assert.Equal("stagePic02_02", Play.Sprite("ImageEnlargement"));
		Play.Sounds();
		Play.Tap(rightCode);
		Assert.Equal("answer", Play.Sounds()[^1]);
		Assert.False(Play.Shown("buttonRight_ura_0"));
		Assert.Equal(1, PlayerPrefs.GetInt("nezumi_open_int"));
		Play.Tap("cat_open");
		Assert.Equal("stagePic02_02_1", Play.Sprite("ImageEnlargement"));
		TakeInto0("item_nezumi", 12);
		Assert.Equal(2, PlayerPrefs.GetInt("nezumi_open_int"));
	}

	[Fact]
	public void FrameFallsAndPanelsGiveTheYellowBird()
	{
		Play.NewGame();
		Play.Tap("PushButton_gaku_01");
		Assert.Equal("stagePic02_04_1", Play.Sprite("ImageEnlargement"));
		Play.Tap("PushButtonGaku_1", "PushButtonGaku_4", "PushButtonGaku_3", "PushButtonGaku_2", "PushButtonGaku_4");
		// After five frame taps wall_2 has no sprite; the sixth tap must give D, answer, D and
		// room_02a.
		Assert.Null(Play.Sprite("wall_2"));
		Play.Sounds();
		Play.Tap("PushButtonGaku_3");
		Assert.Equal(new[] { "D", "answer", "D" }, Play.Sounds());
		Assert.Equal("room_02a", Play.Sprite("wall_2"));
		Assert.False(Play.Shown("image_gaku"));
		Assert.False(Play.Shown("button_gaku_1"));
		Assert.Equal(1, PlayerPrefs.GetInt("gaku_bool"));
		// Taps per panel, 18 in all: panel 1 three times, panel 2 once, and so on up to panel 9
		// three times.
		int[] colours = { 3, 1, 2, 3, 2, 1, 2, 1, 3 };
		for (int p = 0; p < 9; p++)
		{
			for (int c = 0; c < colours[p]; c++)
			{
				Play.Tap("PushButtonGakuPanel_" + (p + 1));
			}
		}
		Assert.Equal("answer", Play.Sounds()[^1]);
		Assert.False(Play.Shown("button_gaku_p_8"));
		Assert.Equal(1, PlayerPrefs.GetInt("gaku_bool_2"));
		Play.Tap("cat_open");
		Assert.Equal("room_02_gaku_bird", Play.Sprite("ImageEnlargement"));
		TakeInto0("item_bird_yellow", 4);
		Assert.Equal(1, PlayerPrefs.GetInt("bird_yellow_bool"));
	}

	[Fact]
	public void DriverDrawerGivesTheDriverThenTheHandle()
	{
		Play.NewGame();
		Play.Tap("PushButton_Nezumi_Hikidasi", "cat_open");
		Assert.Equal("stagePic02_01_1", Play.Sprite("ImageEnlargement"));
		Play.Tap("get_driver");
		Assert.Equal(("item_driver", 7), Play.Slot(0));
		Assert.Equal(1, PlayerPrefs.GetInt("driver_open_int"));
		Assert.True(Play.Shown("get_totte_btn_2"));
		Play.Tap("PushItemBackButton", "PushItemButton_1");
		Assert.Equal("item_btn_sprite_2", Play.Sprite("itemButton_0"));
		Play.Sounds();
		Play.Tap("get_totte_btn");
		Assert.Equal(new[] { "neji", "C" }, Play.Sounds());
		// The handle lands in slot 1 because the driver stays in slot 0: driver_open_int becomes 2
		// and the driver is not used up.
		Assert.Equal(("item_totte", 16), Play.Slot(1));
		Assert.Equal(2, PlayerPrefs.GetInt("driver_open_int"));
		Assert.Equal("item_driver", Play.Sprite("itemButtonPic_0"));
		Assert.True(Play.Shown("image_totte_non"));

		// With the screw panel already open, the handle uses up the selected driver, in the save too.
		Play.Continue(("driver_open_int", 1), ("r4_r_int", 1), ("itemButtonPic_0", 7));
		Play.Tap("PushButton_Nezumi_Hikidasi", "PushItemButton_1", "get_totte_btn");
		// Slot 0 held code 7, the driver's number from the first part; with r4_r_int at 1 the slot
		// ends empty with code 0.
		Assert.Equal(("btnEmptyPicture", 0), Play.Slot(0));
	}

	[Fact]
	public void WrongCodeLeavesEachDrawerShut()
	{
		Play.NewGame();
		Play.Sounds();
		// A neighbour of the right slider.
		Play.Tap("PushButtonNext_2", "PushButtonSlider_2", "PushButtonSlider_4", "cat_open");
		Assert.Equal("stagePic01_02", Play.Sprite("ImageEnlargement"));
		Assert.Equal(0, PlayerPrefs.GetInt("bird_open_int"));
		// Every lamp one step short of its colour.
		Play.Tap("PushButtonBack", "PushButtonNext", "PushButtonLamp_1", "PushButtonLamp_3", "PushButtonLamp_3",
			"PushButtonLamp_4", "PushButtonLamp_6", "PushButtonLamp_6", "cat_open");
		Assert.Equal("stagePic01_01", Play.Sprite("ImageEnlargement"));
		Assert.Equal(0, PlayerPrefs.GetInt("cat_open_int"));
		// A wrong press midway sets the order back, so the right tail alone opens nothing.
		Play.Tap("PushButtonBack", "PushButton_driver_hikidasi", "PushButtonRight_1", "PushButtonRight_1", "PushButtonRight_2",
			"PushButtonRight_2", "PushButtonRight_3", "PushButtonRight_2", "PushButtonRight_3", "cat_open");
		Assert.Equal("stagePic02_02", Play.Sprite("ImageEnlargement"));
		Assert.Equal(0, PlayerPrefs.GetInt("nezumi_open_int"));
		// This covers all three wrong entries at once, because Sounds was last read before the
		// first of them.
		Assert.DoesNotContain("answer", Play.Sounds());
	}

	/// <summary>Back sets all five sliders to the state it shows (it used to leave the fifth as it was).</summary>
	[Fact]
	public void SlidersAnswerTheCodeAgainAfterBack()
	{
		Play.NewGame();
		Play.Tap("PushButtonNext_2");
		Play.Tap(sliderCode);
		Play.Tap("PushButtonBack", "PushButtonNext_2");
		for (int i = 0; i < 5; i++)
		{
			// For i from 0 to 4 the expected pictures are 1, 3, 5, 7 and 9; for example,
			// buttonSlider_4 shows buttonSliderPicture_9.
			Assert.Equal("buttonSliderPicture_" + (2 * i + 1), Play.Sprite("buttonSlider_" + i));
		}
		Play.Sounds();
		Play.Tap(sliderCode);
		Assert.Equal(new[] { "E", "E", "answer" }, Play.Sounds());
		Play.Tap("cat_open");
		Assert.Equal("stagePic01_02_1", Play.Sprite("ImageEnlargement"));
	}
}
