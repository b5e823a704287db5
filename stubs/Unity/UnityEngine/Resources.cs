// Stand-in for Unity's Resources (UnityEngine): assets read from PlayerLoop.ResourcesPath; a missing path gives null.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly string[] textExts = { ".txt", ".csv", ".json", ".bytes", ".xml" }, imageExts = { ".png", ".jpg" }, soundExts = { ".mp3", ".ogg", ".wav" };
		static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
		static string cacheRoot;

		internal static string FileOf(string path, string[] exts)
		{
			foreach (string e in exts)
			{
				string f = Path.Combine(PlayerLoop.ResourcesPath, path + e);
				if (File.Exists(f)) return f;
			}
			return null;
		}

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
		public static Object Load(string path, Type type)
		{
			if (cacheRoot != PlayerLoop.ResourcesPath) { cache.Clear(); cacheRoot = PlayerLoop.ResourcesPath; }
			string key = type.Name + ":" + path;
			Object o;
			if (!cache.TryGetValue(key, out o) || o == null) cache[key] = o = Find(path, type);
			return o;
		}

		static Object Find(string path, Type type)
		{
			string name = Path.GetFileName(path), file;
			if (type.IsAssignableFrom(typeof(GameObject)))
			{
				GameObject go = Prefabs.Load(path);
				if (go != null) return go;
			}
			if (type.IsAssignableFrom(typeof(TextAsset)) && (file = FileOf(path, textExts)) != null)
				return new TextAsset(name, File.ReadAllBytes(file));
			if ((type.IsAssignableFrom(typeof(Texture2D)) || type == typeof(Sprite)) && FileOf(path, imageExts) != null)
			{
				Texture2D tex = new Texture2D(1, 1) { name = name };
				return type == typeof(Sprite) ? (Object)Sprite.Create(tex, new Rect(0f, 0f, 1f, 1f), Vector2.zero, 100f) : tex;
			}
			if (type.IsAssignableFrom(typeof(AudioClip)) && FileOf(path, soundExts) != null) return new AudioClip { name = name };
			if (type.IsAssignableFrom(typeof(Material)) && FileOf(path, new[] { ".mat" }) != null) return new Material(null) { name = name };
			return null;
		}

		public static T[] LoadAll<T>(string path) where T : Object
		{
			T one = Load<T>(path);
			return one == null ? new T[0] : new[] { one };
		}

		public static void UnloadUnusedAssets() { }
	}
}
