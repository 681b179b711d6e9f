// The console player: the host's part of the Unity player, and no more. Engine scenes are not
// written, so it builds each scene's objects in code, runs frames, turns typed button names into
// taps and prints what changed on screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
	/// <summary>The scripts of each scene.</summary>
	private static readonly Dictionary<string, Type[]> scenes = new Dictionary<string, Type[]>
	{
		{ "TitleScene", new[] { typeof(TitleManager), typeof(DataManager), typeof(AudioManager) } },
		{ "GameScene", new[] { typeof(GameManager) } },
		{ "CreditScene", new[] { typeof(CreditScene) } },
		{ "ClearScene", new[] { typeof(ClearScene) } },
	};

	/// <summary>The component that the scripts look up on a field's object, besides its Image.</summary>
	private static readonly Dictionary<string, Type> lookedUp = new Dictionary<string, Type>
	{
		{ "Hint_Text_text", typeof(Text) },
		{ "Hint_Text_text_title", typeof(Text) },
		{ "buttonMessageText", typeof(Text) },
		{ "sound_as_2", typeof(AudioSource) },
		{ "sound_as_3", typeof(AudioSource) },
		{ "clock_hari_anim", typeof(Animator) },
	};

	/// <summary>The objects that a scene holds hidden until a script shows them (array fields: every element): each
	/// that the scripts show with SetActive(true), but the room's arrows, the pot's leaf and the third perch's bird.</summary>
	private static readonly HashSet<string> hidden = new HashSet<string>
	{
		"Panel_restart",
		"buttonBack", "ItemBackButton", "buttonMessage", "Hint_panel", "Hint_Text_panel",
		"btn_torikago_key", "torikago_open_image", "door_image_battery", "door_bottun_battery",
		"img_door_battery_open", "button_door_open", "btn_door_color_ue", "btn_door_color",
		"anime_cat_eat", "mouse_suteru", "image_esa", "get_driver_btn", "get_totte_btn_1",
		"get_totte_btn_2", "image_totte_non", "button_outlet", "pic_display", "pic_outlet",
		"button_gaku_1", "button_gaku_2", "button_gaku_3", "button_gaku_4", "image_gaku",
		"button_gaku_p", "button_oti_gaku", "ura_gard", "buttonRight_ura", "buttonSlider",
		"buttonLamp", "button_cat_open", "button_cat_get", "button_nappa_get", "image_water_nappa",
		"rain_anime", "btn_p_lever", "img_p_lever", "btn_p_dial", "img_p_dial", "open_ori",
		"Button_tane", "Button_tane_P", "Button_keiryouki", "Button_keiryouki_up", "Image_keiryo_bird",
		"Btn_r4_cp_battery", "Btn_under_cp", "r4_cp_Image", "image_panel_bird", "image_panel_under",
		"image_mouse_move", "neji_open_1", "neji_open_2", "neji_open_3", "neji_open_4",
		"tomarigi_bird_1", "tomarigi_bird_2", "tomarigi_bird_4", "Button_tomarigi",
		"Image_tomarigi_sita", "Button_tomarigi_sita", "Button_light_get",
	};

	public static string scene;
	public static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();

	/// <summary>Starts afresh in TitleScene and runs frames until its fade-in is done.</summary>
	public static void Start()
	{
		Engine.Reset();
		Engine.sceneBuilder = Build;
		Build("TitleScene");
		Settle();
	}

	/// <summary>Gives each script its own object and an object for each serialized field, as a scene holds them.</summary>
	private static void Build(string name)
	{
		scene = name;
		scripts.Clear();
		foreach (Type type in scenes[name])
		{
			GameObject go = new GameObject(type.Name);
			go.AddComponent<AudioSource>();
			go.SetActive(false);
			MonoBehaviour script = (MonoBehaviour)go.AddComponent(type);
			foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (!field.IsPublic && !field.IsDefined(typeof(SerializeField)))
				{
					continue;
				}
				Array array = field.GetValue(script) as Array;
				if (array == null)
				{
					object value = Make(field.Name, field.FieldType, hidden.Contains(field.Name));
					if (value != null)
					{
						field.SetValue(script, value);
					}
				}
				for (int i = 0; array != null && i < array.Length; i++)
				{
					array.SetValue(Make(field.Name + "_" + i, field.FieldType.GetElementType(), hidden.Contains(field.Name)), i);
				}
			}
			go.SetActive(true);
			scripts.Add(script);
		}
		if (name == "GameScene")
		{
			((GameObject)Make("wall_2", typeof(GameObject))).tag = "wall_2";
		}
	}

	private static object Make(string name, Type type, bool hide = false)
	{
		if (type == typeof(Sprite))
		{
			return new Sprite { name = name };
		}
		if (type == typeof(AudioClip))
		{
			return new AudioClip { name = name };
		}
		if (type != typeof(GameObject) && type != typeof(Text))
		{
			return null;
		}
		GameObject go = new GameObject(name);
		go.AddComponent<Image>();
		go.SetActive(!hide);
		Type component;
		if (lookedUp.TryGetValue(name, out component) || type == typeof(Text))
		{
			Component added = go.AddComponent(component ?? type);
			if (type == typeof(Text))
			{
				return added;
			}
		}
		return go;
	}

	/// <summary>Calls the scene's public handler of that name as a Button's OnClick does, then settles; false when none has it.</summary>
	public static bool Tap(string handler)
	{
		foreach (MonoBehaviour script in scripts)
		{
			MethodInfo method = script.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.Public, null, Type.EmptyTypes, null);
			if (script != null && method != null && method.DeclaringType.Namespace == null)
			{
				method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
				Settle();
				return true;
			}
		}
		return false;
	}

	/// <summary>Runs frames until nothing is pending and a few more, for at most 10 simulated seconds.</summary>
	public static void Settle()
	{
		int quiet = 0;
		for (int frame = 0; frame < 600 && quiet < 5; frame++)
		{
			Engine.Step();
			quiet = Engine.Pending ? 0 : quiet + 1;
		}
	}

	private static Dictionary<GameObject, string[]> Look()
	{
		Dictionary<GameObject, string[]> seen = new Dictionary<GameObject, string[]>();
		foreach (GameObject go in Engine.objects)
		{
			Image image = go.GetComponent<Image>();
			Text text = go.GetComponent<Text>();
			seen[go] = new[]
			{
				go.activeInHierarchy ? "shown" : "hidden",
				image == null || image.sprite == null ? "sprite none" : "sprite " + image.sprite.name,
				text == null ? "" : "text \"" + text.text + "\"",
				image == null ? "" : "alpha " + Math.Round(image.color.a, 2).ToString(CultureInfo.InvariantCulture),
				"position " + go.transform.localPosition,
			};
		}
		return seen;
	}

	private static void Report(Dictionary<GameObject, string[]> before, string sceneBefore, BannerView bannerBefore)
	{
		foreach (AudioClip clip in AudioSource.played)
		{
			Console.WriteLine("sound " + clip.name);
		}
		AudioSource.played.Clear();
		if (BannerView.loaded == null && bannerBefore != null)
		{
			Console.WriteLine("banner gone");
		}
		else if (BannerView.loaded != bannerBefore)
		{
			Console.WriteLine("banner " + BannerView.loaded.Size.Width + "x" + BannerView.loaded.Size.Height + " at " + BannerView.loaded.Position);
		}
		Dictionary<GameObject, string[]> now = Look();
		if (scene != sceneBefore)
		{
			List<string> shown = new List<string>();
			foreach (KeyValuePair<GameObject, string[]> pair in now)
			{
				if (pair.Key.activeInHierarchy)
				{
					shown.Add(pair.Key.name);
				}
			}
			Console.WriteLine("scene " + scene + ": " + string.Join(", ", shown));
			return;
		}
		foreach (KeyValuePair<GameObject, string[]> pair in now)
		{
			string[] old;
			for (int i = 0; before.TryGetValue(pair.Key, out old) && i < old.Length; i++)
			{
				if (old[i] != pair.Value[i])
				{
					Console.WriteLine(pair.Key.name + " " + pair.Value[i]);
				}
			}
		}
	}

	public static void Main()
	{
		Start();
		Report(new Dictionary<GameObject, string[]>(), null, null);
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			line = line.Trim();
			if (line == "" || line.StartsWith("#"))
			{
				continue;
			}
			Dictionary<GameObject, string[]> before = Look();
			string sceneBefore = scene;
			BannerView bannerBefore = BannerView.loaded;
			try
			{
				if (!Tap(line))
				{
					Console.WriteLine("no button " + line + " in " + scene);
					continue;
				}
			}
			catch (Exception e)
			{
				Console.WriteLine("error in " + line + ": " + e);
			}
			Report(before, sceneBefore, bannerBefore);
		}
		PlayerPrefs.Save();
	}
}
