// Stand-in for the Unity engine: the asset types Sprite and AudioClip, and Resources.Load, which
// finds a placeholder file under Resources/ beside the program.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public static class Resources
	{
		private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		/// <summary>The same asset for the same path; null when no file stands at the path.</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			Object asset;
			if (!loaded.TryGetValue(path, out asset))
			{
				string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
				if (File.Exists(file + ".wav"))
				{
					asset = new AudioClip();
				}
				else if (File.Exists(file + ".png"))
				{
					asset = new Sprite();
				}
				else
				{
					return null;
				}
				asset.name = Path.GetFileName(path);
				loaded[path] = asset;
			}
			return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path, typeof(T)) as T;
		}
	}
}
