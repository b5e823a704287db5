using System;
using UnityEngine;

/// <summary>
/// Does Unity's part: builds the start scene and steps the player loop by typed commands.
/// Options: --editor (no version check), --res-host URL (where the version file is), --data DIR
/// (where PlayerPrefs live), --no-jj (device and account login without the JJ account SDK).
/// </summary>
public static class StartScene
{
	public static void Main(string[] args)
	{
		PlayerLoop.SceneBuilder = () => HostConsole.UIRoot = Build(args);
		PlayerLoop.SceneBuilder();
		HostConsole.Run(Console.In, Console.Out);
	}

	/// <summary>
	/// Builds the scene and returns the UI root; the game starts in GameInit.Awake.
	/// </summary>
	public static GameObject Build(string[] args)
	{
		bool editor = false;
		for (int i = 0; i < args.Length; i++)
		{
			switch (args[i])
			{
				case "--editor": editor = true; break;
				case "--res-host": Common.resTxtHost = args[++i].TrimEnd('/') + "/"; break;
				case "--data": PlayerLoop.DataPath = args[++i]; break;
				case "--no-jj": Common.is_use_jjios_account = false; break;
			}
		}
		Common.lastIP = "127.0.0.1";
		Common.wwwHost = Loopback(Common.wwwHost);
		Common.errLogUrl = Loopback(Common.errLogUrl);
		LBSService.url = Loopback(LBSService.url);

		GameObject root = new GameObject("UI Root");
		root.transform.localScale = Vector3.one * (2f / 640f);
		GameObject cam = Layer("Camera", root);
		Camera camera = cam.AddComponent<Camera>();
		cam.AddComponent<UICamera>();
		foreach (Type t in new[] { typeof(JJSDKToUnity), typeof(MsgToUnity), typeof(IOSIAP), typeof(UmengManager) })
		{
			new GameObject(t.Name).AddComponent(t);
		}
		Loom.Initialize();

		GameObject main = new GameObject("GameInit");
		UIManager ui = main.AddComponent<UIManager>();
		ui.mCamera = camera;
		// Windows ride on the camera that follows the snake; the battle stage stays in the room.
		ui.root_layer = Layer("root_layer", cam);
		ui.mBattleRoot = Layer("mBattleRoot", root);
		ui.snake_node_pool_layer = Layer("snake_node_pool_layer", ui.mBattleRoot);
		ui.nav_layer = Layer("nav_layer", root);
		ui.pop_layer = Layer("pop_layer", root);
		ui.left_flower_Layer = Layer("left_flower_Layer", root);
		ui.left_follow_Layer = Layer("left_follow_Layer", root);
		ui.sysTopLayer = Layer("sysTopLayer", root);
		ui.topTweenLayer = Layer("topTweenLayer", root);
		ui.tips_layer = Layer("tips_layer", root);
		ui.modal_layer = Layer("modal_layer", root);
		main.AddComponent<AssetsManager>().isEditorTest = editor;
		main.AddComponent<GameServer>();
		main.AddComponent<AudioManager>();
		main.AddComponent<GetIPInfo>();
		main.AddComponent<LBSService>();
		main.AddComponent<GameInit>();
		return root;
	}

	private static GameObject Layer(string name, GameObject parent)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	private static string Loopback(string url)
	{
		Uri uri;
		return Uri.TryCreate(url, UriKind.Absolute, out uri) ? url.Replace(uri.Host, "127.0.0.1") : url;
	}
}
