// Stand-in for Unity's Java class com.unity3d.player.UnityPlayer: the current activity, and UnitySendMessage, by which
// the native stand-ins answer a scene object by name at the start of the next frame.
using UnityEngine;

namespace com.unity3d.player
{
	internal static class UnityPlayer
	{
		public static AndroidJavaObject currentActivity = new AndroidJavaObject("android.app.Activity");

		public static void UnitySendMessage(string obj, string method, string arg)
		{
			PlayerLoop.Post(() =>
			{
				GameObject go = GameObject.Find(obj);
				if (go == null) Debug.Log("UnitySendMessage: no object " + obj + " for " + method);
				else go.SendMessage(method, arg);
			});
		}
	}
}
