// Stand-in for Unity's WWW, WWWForm, AssetBundle and Caching (UnityEngine): real HTTP GET/file downloads, zip bundles.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
		readonly Task<byte[]> task;
		string err;

		public string url { get; private set; }

		public WWW(string url)
		{
			this.url = url;
			task = url.StartsWith("file://") ? Task.FromResult(ReadFile(url)) : Task.Run(() => Fetch(url));
		}

		async Task<byte[]> Fetch(string u)
		{
			try
			{
				// This machine has no outside network: only loopback hosts are reached.
				Uri uri;
				if (!Uri.TryCreate(u, UriKind.Absolute, out uri) || !uri.IsLoopback) { err = "no network to " + u; return new byte[0]; }
				HttpResponseMessage r = await http.GetAsync(u);
				if (!r.IsSuccessStatusCode) { err = (int)r.StatusCode + " " + r.ReasonPhrase; return new byte[0]; }
				return await r.Content.ReadAsByteArrayAsync();
			}
			catch (Exception e) { err = e.GetBaseException().Message; return new byte[0]; }
		}

		byte[] ReadFile(string u)
		{
			try { return File.ReadAllBytes(new Uri(u).LocalPath); }
			catch (Exception e) { err = e.Message; return new byte[0]; }
		}

		public static WWW LoadFromCacheOrDownload(string url, int version)
		{
			Caching.cached.Add(url + "#" + version);
			return new WWW(url);
		}

		public bool isDone { get { return task.IsCompleted; } }
		public float progress { get { return isDone ? 1f : 0f; } }
		public string error { get { task.Wait(); return err; } }
		public byte[] bytes { get { return task.Result; } }
		public string text { get { return Encoding.UTF8.GetString(bytes); } }
		public AssetBundle assetBundle { get { return err != null || bytes.Length == 0 ? null : new AssetBundle(bytes) { name = Path.GetFileName(url) }; } }
		public void Dispose() { }
	}

	public class WWWForm
	{
	}

	// A bundle is a zip archive; each entry is one asset, named by its file name without extension.
	public class AssetBundle : Object
	{
		readonly Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);

		internal AssetBundle(byte[] zip)
		{
			try
			{
				using (var archive = new ZipArchive(new MemoryStream(zip)))
					foreach (ZipArchiveEntry e in archive.Entries)
					{
						if (e.Name.Length == 0) continue;
						var ms = new MemoryStream();
						using (Stream s = e.Open()) s.CopyTo(ms);
						string path = e.FullName.Replace('\\', '/');
						entries[path] = ms.ToArray();
						string bare = Path.ChangeExtension(path, null);
						if (!entries.ContainsKey(bare)) entries[bare] = entries[path];
						if (!entries.ContainsKey(Path.GetFileName(bare))) entries[Path.GetFileName(bare)] = entries[path];
					}
			}
			catch (InvalidDataException e) { Debug.LogError("AssetBundle: not a zip: " + e.Message); }
		}

		public Object Load(string name, Type type)
		{
			byte[] data;
			if (!entries.TryGetValue(name, out data)) return null;
			string n = Path.GetFileName(name);
			if (type.IsAssignableFrom(typeof(TextAsset))) return new TextAsset(n, data);
			if (type.IsAssignableFrom(typeof(Texture2D))) { Texture2D t = new Texture2D(1, 1) { name = n }; t.LoadImage(data); return t; }
			if (type == typeof(Sprite)) return Sprite.Create(new Texture2D(1, 1) { name = n }, new Rect(0f, 0f, 1f, 1f), Vector2.zero, 100f);
			if (type.IsAssignableFrom(typeof(AudioClip))) return new AudioClip { name = n };
			if (type.IsAssignableFrom(typeof(Material))) return new Material(null) { name = n };
			return null;
		}
		public void Unload(bool unloadAllLoadedObjects) { entries.Clear(); }
	}

	public static class Caching
	{
		internal static readonly HashSet<string> cached = new HashSet<string>();
		public static bool IsVersionCached(string url, int version) { return cached.Contains(url + "#" + version); }
	}
}
