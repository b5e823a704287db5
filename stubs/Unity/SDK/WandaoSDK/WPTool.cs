// Stand-in for the WandaoSDK share tool (WandaoSDK.WPTool): nothing is shared, so no share succeeds.
namespace WandaoSDK
{
	public static class WPTool
	{
		public static bool isWchatShareSucc;
	}
}
