// Stand-in for the WandaoSDK web view (WandaoSDK.WebView): the game only holds a field of it.
namespace WandaoSDK
{
	public class WebView { }
}
