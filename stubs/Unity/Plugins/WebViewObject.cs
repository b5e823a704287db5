// Stand-in for the unity-webview plug-in's WebViewObject: no browser here, so a page load only reports that it loaded nothing.
using UnityEngine;

public class WebViewObject : MonoBehaviour
{
	public delegate void Callback(string msg);
	Callback callback;

	public void Init(Callback cb = null) { callback = cb; }
	public void SetMargins(int left, int top, int right, int bottom) { }
	public void SetVisibility(bool v) { }

	public void LoadURL(string url)
	{
		string msg = "WebViewObject: no web view here, not loaded: " + url;
		Debug.Log(msg);
		if (callback != null) callback(msg);
	}

	public void DestroyWeb() { callback = null; }
}
