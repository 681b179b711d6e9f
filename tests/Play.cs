using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the game as the player does: a fresh title scene over an empty or given save, taps on
/// the scene's handlers, and what the screen and the save show.
/// </summary>
public static class Play
{
	/// <summary>The title scene over an empty save, with sound on.</summary>
	public static void Title()
	{
		PlayerPrefs.file = Path.Combine(Path.GetTempPath(), "escape-room-tests-prefs.txt");
		PlayerPrefs.DeleteAll();
		AudioSource.played.Clear();
		Application.openedURLs.Clear();
		Advertisement.result = ShowResult.Finished;
		Player.Start();
	}

	/// <summary>A new game: the title's start button with no save.</summary>
	public static void NewGame()
	{
		Title();
		Tap("PushGameStartButton");
		Assert.Equal("GameScene", Player.scene);
	}

	/// <summary>The game scene restored from a save that holds these keys, as a continue does.</summary>
	public static void Continue(params (string key, int value)[] save)
	{
		Title();
		foreach ((string key, int value) in save)
		{
			PlayerPrefs.SetInt(key, value);
		}
		Tap("PushGameContinueButton");
		Assert.Equal("GameScene", Player.scene);
	}

	public static void Tap(params string[] handlers)
	{
		foreach (string handler in handlers)
		{
			Assert.True(Player.Tap(handler), handler + " is no button of " + Player.scene);
		}
	}

	public static GameObject Object(string name)
	{
		return Engine.objects.Last(go => go.name == name);
	}

	public static bool Shown(string name)
	{
		return Object(name).activeInHierarchy;
	}

	public static string Sprite(string name)
	{
		Sprite sprite = Object(name).GetComponent<Image>().sprite;
		return sprite == null ? null : sprite.name;
	}

	/// <summary>An item slot as the screen shows it and as the save holds it.</summary>
	public static (string sprite, int code) Slot(int i)
	{
		return (Sprite("itemButtonPic_" + i), PlayerPrefs.GetInt("itemButtonPic_" + i));
	}

	public static string Text(string name)
	{
		return Object(name).GetComponent<Text>().text;
	}

	/// <summary>The names of the clips played since the last call.</summary>
	public static string[] Sounds()
	{
		string[] names = AudioSource.played.Select(clip => clip.name).ToArray();
		AudioSource.played.Clear();
		return names;
	}
}
