/*
 * Drives the title, credits, game and clear scenes through the Play helpers and checks the scene
 * name, button sprites, PlayerPrefs keys, played sound names, background music and the requested
 * banner. Music reads AudioManager's private music source so tests can check the clip and whether
 * it is playing. Play.Title starts a fresh title, and Play.Continue starts from saved key and
 * value pairs.
 */
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The title, credits and clear scenes, and what lasts across scenes: the save, sound, the
/// banner, AudioManager and DataManager.
/// </summary>
public class TitleTests
{
	/// <summary>
	/// If bgmSource is renamed, GetField returns null and GetValue throws NullReferenceException.
	/// </summary>
	private static AudioSource Music()
	{
		FieldInfo field = typeof(AudioManager).GetField("bgmSource", BindingFlags.Instance | BindingFlags.NonPublic);
		return (AudioSource)field.GetValue(AudioManager.Instance);
	}

	[Fact]
	public void NewGameStartsOnTheFirstWallWithAnEmptyItemBar()
	{
		Play.Title();
		Play.Tap("PushGameStartButton");

		Assert.Equal("GameScene", Player.scene);
		Assert.Equal(new Vector3(0, 0, 0), Play.Object("panelWalls").transform.localPosition);
		for (int i = 0; i < 10; i++)
		{
			Assert.Equal("btnEmptyPicture", Play.Sprite("itemButtonPic_" + i));
		}
		// Starting a new game writes a continue flag of 1.
		Assert.Equal(1, PlayerPrefs.GetInt("continue"));
		Assert.Equal(new[] { "click2", "twitter", "matibura" }, Play.Sounds());
		Assert.True(Music().isPlaying);
	}

	[Fact]
	public void ContinueRestoresTheSaveAndStartOffersARestart()
	{
		// Saved value 13 in slot 0 comes back as the item_scop sprite.
		Play.Continue(("itemButtonPic_0", 13));
		Assert.Equal("item_scop", Play.Sprite("itemButtonPic_0"));

		Play.Tap("PushButtonHome");
		Assert.Equal("TitleScene", Player.scene);
		Assert.False(Music().isPlaying);
		// With a save present, start stays on the title and asks whether to restart.
		Play.Tap("PushGameStartButton");
		Assert.Equal("TitleScene", Player.scene);
		Assert.True(Play.Shown("Panel_restart"));
		Play.Tap("reStart_no");
		Assert.False(Play.Shown("Panel_restart"));

		// Saying yes clears the save, so slot 0 is empty with count 0.
		Play.Tap("PushGameStartButton", "reStart_yes");
		Assert.Equal("GameScene", Player.scene);
		Assert.Equal(("btnEmptyPicture", 0), Play.Slot(0));
	}

	[Fact]
	public void CreditsLeadBackToTheTitle()
	{
		Play.Title();
		Play.Tap("PushCreditButton");
		Assert.Equal("CreditScene", Player.scene);
		Play.Tap("PushTitleScene");
		Assert.Equal("TitleScene", Player.scene);
	}

	[Fact]
	public void SoundOffPlaysNothingAndSoundOnClicks()
	{
		Play.Title();
		Play.Tap("PushSoundButton");
		// A sound value of 1 means sound is off, and the tap that turns it off plays no click.
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal("t_b11", Play.Sprite("soundBtn"));
		Assert.Empty(Play.Sounds());

		// The off setting holds through the game scene and back.
		Play.Tap("PushGameStartButton", "PushButtonRight", "PushButtonHome");
		Assert.Empty(Play.Sounds());
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal("t_b11", Play.Sprite("soundBtn"));

		Play.Tap("PushSoundButton");
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.Equal("t_b5", Play.Sprite("soundBtn"));
		Assert.Equal(new[] { "click2" }, Play.Sounds());
	}

	[Fact]
	public void DeveloperPageOpensFromTheTitleAndTheClearScene()
	{
		Play.Title();
		Play.Tap("PushAppButton");
		// The clear scene is loaded directly here, not reached by playing.
		SceneManager.LoadScene("ClearScene");
		Player.Settle();
		Play.Tap("PushAppButton");

		Assert.Equal(2, Application.openedURLs.Count);
		Assert.All(Application.openedURLs, url => Assert.StartsWith("https://play.google.com/store/apps/developer?id=", url));
	}

	[Fact]
	public void TitleRequestsABottomBanner()
	{
		// Cleared first so a banner left over from an earlier test cannot pass the checks.
		BannerView.loaded = null;
		Play.Title();

		Assert.Equal(AdPosition.Bottom, BannerView.loaded.Position);
		Assert.Same(AdSize.Banner, BannerView.loaded.Size);
		Assert.Equal(4, BannerView.loaded.Request.TestDevices.Count);

		// The banner goes with the title, and the next title asks for its own.
		Play.Tap("PushCreditButton");
		Assert.Null(BannerView.loaded);
		Play.Tap("PushTitleScene");
		Assert.NotNull(BannerView.loaded);
	}

	[Fact]
	public void ClearSceneArrivesWithTheJingleOnlyWithSoundOn()
	{
		Play.Continue(("button_door_open_int", 1));
		Play.Tap("game_clear");
		Assert.Equal("ClearScene", Player.scene);
		Assert.Equal("jingl", Music().clip.name);
		Assert.True(Music().isPlaying);

		// The same clear with sound set to 1 (off) plays nothing.
		Play.Continue(("button_door_open_int", 1), ("sound", 1));
		Play.Tap("game_clear");
		Assert.Equal("ClearScene", Player.scene);
		Assert.Empty(Play.Sounds());
	}

	[Fact]
	public void AudioManagerAndDataManagerStayOneAcrossScenes()
	{
		Play.Title();
		AudioManager audio = AudioManager.Instance;
		DataManager data = DataManager.instance;
		Play.Tap("PushGameStartButton", "PushButtonHome");

		Assert.Equal("TitleScene", Player.scene);
		Assert.Same(audio, AudioManager.Instance);
		Assert.Same(data, DataManager.instance);
		// Returning to the title must not create a second manager object.
		Assert.Single(Engine.objects, go => go.name == "AudioManager");
		Assert.Single(Engine.objects, go => go.name == "DataManager");
	}
}
