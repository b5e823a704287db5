// Stand-in for the game's Java APK updater com.mm.she.UpdateApkManager: upToDateAPK reads the package from the download URL
// through WWW (this machine only: file:// or loopback) into the data folder and reports its progress through MsgToUnity;
// installing does nothing. isExistfile answers through MsgToUnity whether the package file is in the data folder.
using System;
using System.IO;
using System.Threading.Tasks;
using com.unity3d.player;
using UnityEngine;

namespace com.mm.she
{
	internal static class UpdateApkManager
	{
		public static void isExistfile(string name)
		{
			bool found = !string.IsNullOrEmpty(name) && File.Exists(Path.Combine(Application.persistentDataPath, name));
			UnityPlayer.UnitySendMessage("MsgToUnity", "IsApkFileExist", found ? "true" : "false");
		}

		// A need-download flag "false" means the package is in the data folder already: it is reported from 0 to done (the
		// first report opens the progress window).
		public static void upToDateAPK(string url, string name, string needDownload)
		{
			string path = Path.Combine(Application.persistentDataPath, name);
			if (needDownload == "false")
			{
				Progress(0);
				Progress(100);
				return;
			}
			Task.Run(() =>
			{
				WWW www = new WWW(url);
				if (www.error != null)
				{
					Debug.LogError("UpdateApkManager: " + url + ": " + www.error);
					return;
				}
				byte[] data = www.bytes;
				using (FileStream file = File.Create(path))
					for (int done = 0; done < data.Length; )
					{
						Progress((int)(done * 100L / data.Length));
						int n = Math.Min(data.Length - done, data.Length / 10 + 1);
						file.Write(data, done, n);
						done += n;
					}
				Progress(100);
			});
		}

		private static void Progress(int percent) { UnityPlayer.UnitySendMessage("MsgToUnity", "UploadApkProgress", percent.ToString()); }
	}
}
