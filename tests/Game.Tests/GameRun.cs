using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Threading;
using UnityEngine;

/// <summary>
/// The real game from its start scene (built as host/ builds it), stepped frame by frame, talking to a
/// loopback ServerStandIn that answers from the given reply lines. Commands are the host's typed ones.
/// </summary>
public sealed class GameRun : IDisposable
{
	public readonly StandInServer Server;

	// Common's plain settings as a fresh process has them (a version file or a test may change them).
	static readonly Dictionary<FieldInfo, object> settings = new Dictionary<FieldInfo, object>();

	[System.Runtime.CompilerServices.ModuleInitializer]
	internal static void KeepSettings()
	{
		foreach (FieldInfo f in typeof(Common).GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
			if (!f.IsLiteral && !f.IsInitOnly && (f.FieldType.IsPrimitive || f.FieldType == typeof(string))) settings[f] = f.GetValue(null);
	}

	public GameRun(string replies, params string[] args)
	{
		// What GameManager.restartGame clears before the scene loads again.
		AppFacade.DestroyInstance();
		if (Common.facade != null)
		{
			if (Common.gServer == null) Common.gServer = new GameObject("GameServer").AddComponent<GameServer>();
			GameManager.DestroyInstance();
		}
		PlayerLoop.Reset();
		PlayerLoop.DataPath = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		Server = new StandInServer(0, replies);
		Server.Start();
		Common.port = Server.Port;
		HostConsole.UIRoot = StartScene.Build(args.Length == 0 ? new[] { "--editor" } : args);
	}

	public string Do(string command)
	{
		StringWriter w = new StringWriter();
		HostConsole.Execute(command, w);
		return w.ToString();
	}

	public string Screen()
	{
		return Do("screen");
	}

	/// <summary>Steps frames (letting socket replies arrive) until the condition holds; false after maxFrames.</summary>
	public bool Until(Func<bool> condition, int maxFrames = 900)
	{
		for (int i = 0; i < maxFrames; i++)
		{
			if (condition()) return true;
			PlayerLoop.Step();
			Thread.Sleep(1);
		}
		return condition();
	}

	/// <summary>Steps until the screen shows a line with this text.</summary>
	public bool Shows(string text, int maxFrames = 900)
	{
		return Until(() => Screen().Contains(text), maxFrames);
	}

	public void Dispose()
	{
		if (Common.gServer != null) Common.gServer.Close();
		Server.Stop();
		PlayerLoop.Reset();
		foreach (KeyValuePair<FieldInfo, object> kv in settings) kv.Key.SetValue(null, kv.Value);
	}
}
