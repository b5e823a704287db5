/*
 * Popup that loads the help page into a native web view, sized to a 580 by 400 box scaled to the
 * screen and centred through equal margins. Clicking the close button or the popup itself destroys
 * the web view and closes the window. OnDestroy does the same cleanup if the view still exists.
 */
using UnityEngine;
using WandaoSDK;

public class HelpPop : GWindow
{
	public GameObject m_btn_close;

	public GameObject web_layer;

	private WebViewObject webview;

	private WebView web;

	private void Awake()
	{
		UIEventListener.Get(this.m_btn_close.gameObject).onClick = new UIEventListener.VoidDelegate(this.onCloseClick);
		UIEventListener.Get(base.gameObject).onClick = new UIEventListener.VoidDelegate(this.onCloseClick);
	}

	private void onCloseClick(GameObject go)
	{
		if (this.webview != null)
		{
			this.webview.DestroyWeb();
			MyTools.Destroy(this.webview.gameObject);
			this.webview = null;
		}
		Common.ui.ClosePopUpWinByName(base.winName);
	}

	public override void OnShow(object data)
	{
		string url = Common.resTxtHost + "help.html?" + MyTools.GMT();
		float scale = 1f;
		// Wide screens scale by height against 640, others by width against 1136. At 1920x1080 the
		// ratio 1.78 picks 1080/640 = 1.6875, so the box is about 979x675 and the margins are 470
		// left and right and 202 top and bottom.
		if ((float)Screen.width / Screen.height > 1.5f)
		{
			scale = Screen.height / 640f;
		}
		else
		{
			scale = Screen.width / 1136f;
		}
		this.webview = Common.res.AddChildLocal(this.web_layer, "UI/Common/WebViewObject").GetComponent<WebViewObject>();
		this.webview.Init(null);
		this.webview.SetMargins((int)((Screen.width - 580f * scale) / 2f), (int)((Screen.height - 400f * scale) / 2f), (int)((Screen.width - 580f * scale) / 2f), (int)((Screen.height - 400f * scale) / 2f));
		this.webview.LoadURL(url);
		this.webview.SetVisibility(true);
	}

	public override void OnHide()
	{
	}

	private void OnDestroy()
	{
		if (this.webview != null)
		{
			this.webview.DestroyWeb();
			MyTools.Destroy(this.webview.gameObject);
			this.webview = null;
		}
	}
}
