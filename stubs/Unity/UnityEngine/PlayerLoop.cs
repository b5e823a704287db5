// Stands in for Unity's player loop: steps frames (Start, Update, coroutines, Invoke, LateUpdate, Destroy) for the host and tests.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		public static float FixedStep = 1f / 60f;
		public static string ResourcesPath = FindResources();
		public static string DataPath = Path.Combine(Path.GetTempPath(), "game-data");
		public static Exception LastError;
		public static Action SceneBuilder;

		internal class Timer { public Action action; public double at; }
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Timer> timers = new List<Timer>();
		static readonly ConcurrentQueue<Action> posted = new ConcurrentQueue<Action>();

		static string FindResources()
		{
			foreach (string start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
				for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
				{
					string p = Path.Combine(d.FullName, "src", "Resources");
					if (Directory.Exists(p)) return p;
				}
			return Path.Combine(Directory.GetCurrentDirectory(), "src", "Resources");
		}

		public static void Post(Action a) { posted.Enqueue(a); }
		internal static void After(float t, Action a) { timers.Add(new Timer { action = a, at = Time.now + t }); }

		internal static void Fail(Exception e)
		{
			LastError = e;
			Debug.LogError(e);
		}

		static bool Runs(MonoBehaviour b) { return !b.destroyed && b.enabled && b.go.activeInHierarchy; }

		public static void Step()
		{
			Time.Advance(FixedStep);
			Action a;
			for (int n = posted.Count; n > 0 && posted.TryDequeue(out a); n--)
				try { a(); } catch (Exception e) { Fail(e); }
			MonoBehaviour[] all = behaviours.ToArray();
			foreach (MonoBehaviour b in all) if (!b.started && Runs(b)) { b.started = true; b.Call("Start"); }
			// No FixedUpdate is called in this loop; Unity calls FixedUpdate on its fixed timestep
			// before Update.
			foreach (MonoBehaviour b in all) if (b.started && Runs(b)) b.Call("Update");
			foreach (Timer t in timers.ToArray())
			{
				if (Time.now < t.at - 1e-6 || !timers.Contains(t)) continue;
				timers.Remove(t);
				t.action();
			}
			foreach (Coroutine c in coroutines.ToArray()) if (c.Ready) c.Advance();
			coroutines.RemoveAll(c => c.done);
			foreach (MonoBehaviour b in all) if (b.started && Runs(b)) b.Call("LateUpdate");
			Input.EndFrame();
			while (Object.pendingDestroy.Count > 0)
			{
				Object[] dead = Object.pendingDestroy.ToArray();
				Object.pendingDestroy.Clear();
				foreach (Object o in dead) o.DestroyNow();
			}
		}

		public static void Frames(int n) { for (int i = 0; i < n; i++) Step(); }
		// Real time: a frame each FixedStep, so what the server sends meanwhile is handled in those frames.
		public static void Seconds(float s)
		{
			System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
			int n = (int)Math.Ceiling(s / FixedStep - 1e-4);
			for (int i = 1; i <= n; i++)
			{
				Step();
				TimeSpan due = TimeSpan.FromSeconds(i * (double)FixedStep) - clock.Elapsed;
				if (due > TimeSpan.Zero) System.Threading.Thread.Sleep(due);
			}
		}

		public static void Reset()
		{
			foreach (GameObject go in GameObject.scene.ToArray()) if (go.transform.parent == null) go.DestroyNow();
			GameObject.scene.Clear();
			behaviours.Clear(); coroutines.Clear(); timers.Clear(); Object.pendingDestroy.Clear();
			Action a;
			while (posted.TryDequeue(out a)) { }
			Time.Reset();
			Input.ClearTouches();
			LastError = null;
		}
	}
}
