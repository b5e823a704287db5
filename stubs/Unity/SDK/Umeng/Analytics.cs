// Stand-in for the Umeng analytics plug-in (Umeng.Analytics): records and sends nothing.
namespace Umeng
{
	public static class Analytics
	{
		public static string AppKey { get; private set; }
		public static string ChannelId { get; private set; }

		public static void StartWithAppKeyAndChannelId(string appKey, string channelId) { AppKey = appKey; ChannelId = channelId; }
		public static void SetLogEnabled(bool value) { }
		public static void onResume(string appKey, string channelId) { }
		public static void onPause() { }
		public static void onKillProcess() { }
	}
}
