// Stand-in for Unity's engine services (UnityEngine): Time, Debug, Random, Application, Screen, PlayerPrefs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now, real;
		public static float timeScale = 1f;
		public static float deltaTime { get; private set; }
		public static int frameCount { get; private set; }
		public static float time { get { return (float)now; } }
		public static float realtimeSinceStartup { get { return (float)real; } }

		internal static void Advance(float step)
		{
			frameCount++;
			deltaTime = step * timeScale;
			now += deltaTime;
			real += step;
		}
		internal static void Reset() { now = real = 0; frameCount = 0; deltaTime = 0f; timeScale = 1f; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Out.WriteLine(message); }
		public static void LogWarning(object message) { Console.Out.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.Out.WriteLine("Error: " + message); }
	}

	public static class Random
	{
		static System.Random rnd = new System.Random();
		public static void InitState(int seed) { rnd = new System.Random(seed); }
		// As Unity: a max below min gives (max, min].
		public static int Range(int min, int max) { return max == min ? min : max < min ? min - rnd.Next(min - max) : rnd.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)(rnd.Next() / (int.MaxValue - 1.0)) * (max - min); }
	}

	public enum RuntimePlatform { OSXEditor = 0 }

	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.OSXEditor; } }
		public static bool isPlaying { get { return true; } }
		public static int targetFrameRate = -1;
		public static string persistentDataPath { get { Directory.CreateDirectory(PlayerLoop.DataPath); return PlayerLoop.DataPath; } }
		public static void Quit() { Debug.Log("Application.Quit"); }
		public static void LoadLevel(int index)
		{
			PlayerLoop.Post(() =>
			{
				foreach (GameObject go in GameObject.scene.ToArray()) if (go.transform.parent == null) go.DestroyNow();
				if (PlayerLoop.SceneBuilder != null) PlayerLoop.SceneBuilder();
			});
		}
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static int sleepTimeout = -2;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string loadedFrom;

		static string File { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }
		static Dictionary<string, string> Values
		{
			get
			{
				if (values != null && loadedFrom == File) return values;
				loadedFrom = File;
				values = new Dictionary<string, string>();
				if (System.IO.File.Exists(loadedFrom))
					foreach (string line in System.IO.File.ReadAllLines(loadedFrom))
					{
						int tab = line.IndexOf('\t');
						if (tab > 0) values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
					}
				return values;
			}
		}
		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
		static string Unescape(string s)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
				char c = s[++i];
				sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return sb.ToString();
		}

		static void Set(string key, string value) { Values[key] = value; Save(); }
		public static void SetInt(string key, int value) { Set(key, "i" + value); }
		public static void SetString(string key, string value) { Set(key, "s" + value); }
		static string Get(string key, char kind)
		{
			string v;
			return Values.TryGetValue(key, out v) && v[0] == kind ? v.Substring(1) : null;
		}
		public static int GetInt(string key, int defaultValue = 0) { string v = Get(key, 'i'); return v == null ? defaultValue : int.Parse(v); }
		public static string GetString(string key, string defaultValue = "") { return Get(key, 's') ?? defaultValue; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void Save()
		{
			var sb = new StringBuilder();
			foreach (var kv in Values) sb.Append(Escape(kv.Key)).Append('\t').Append(Escape(kv.Value)).Append('\n');
			System.IO.File.WriteAllText(File, sb.ToString());
		}
	}
}
