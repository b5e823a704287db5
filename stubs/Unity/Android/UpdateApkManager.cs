// Stand-in for the game's Java APK updater com.mm.she.UpdateApkManager: nothing is downloaded or installed; isExistfile
// answers through MsgToUnity whether the package file is in the data folder.
using System.IO;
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
	}
}
