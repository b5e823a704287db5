/*
 * Popup that shows a web page in an embedded web view sized to a scaled 580 by 400 rectangle
 * centered on screen. Clicking the close button or the popup itself, or destroying it, tears the
 * web view down and nulls the reference, so the teardown runs at most once.
 */
using UnityEngine;
using Game.FrameWork.Interfaces;
using Ionic.Zlib;

public class NoticePop : GWindow {
	public GameObject m_btn_close;
	public GameObject web_layer;

	private WebViewObject webview;
	private WandaoSDK.WebView web;

	public NoticePop() {
	}

	void Awake() {
		UIEventListener.Get(m_btn_close.gameObject).onClick = onCloseClick;
		UIEventListener.Get(this.gameObject).onClick = onCloseClick;
	}
	
	private void onCloseClick(GameObject go) {
		if (webview != null) {
			webview.DestroyWeb();
			MyTools.Destroy(webview.gameObject);
			webview = null;
		}
		Common.ui.ClosePopUpWinByName(UIWinName.NOTICE_POP);
	}
	
	public override void OnShow(object data){
		ClientSocketState.noticeNewState = 1;

		string noticeFileName = "notice.html?";
		noticeFileName = "adnotice.html?";
		
		string url = Common.resTxtHost + noticeFileName + MyTools.GMT();
		
		float role = 1f;
		// Wide screens scale by height against 640 and others by width against 1136. For example,
		// 1920x1080 (ratio 1.78) gives role 1.6875, so the view is about 979 pixels wide with side
		// margins of 470.
		if (((float)Screen.width*1f/Screen.height) > (1.5f)) {
			role = ((float)Screen.height*1f/640f);
		} else {
			role = ((float)Screen.width*1f/1136f);
		}
		
		webview = Common.res.AddChildLocal(web_layer, "UI/Common/WebViewObject").GetComponent<WebViewObject>();
		webview.Init(null);
		webview.SetMargins((int)(((float)Screen.width - 580f*role)/2f), (int)(((float)Screen.height - 400f*role)/2f),
		                          (int)(((float)Screen.width - 580f*role)/2f), (int)(((float)Screen.height - 400f*role)/2f));
		webview.LoadURL(url);
		webview.SetVisibility(true);
	}

	public override void OnHide(){
	}

	void OnDestroy() {
		if (webview != null) {
			webview.DestroyWeb();
			MyTools.Destroy(webview.gameObject);
			webview = null;
		}
	}
}
