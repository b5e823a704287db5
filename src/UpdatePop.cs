/*
 * Update prompt opened through ShowUpdatePop, which packs a callback, a message and an
 * isShowUpdate flag into a Hashtable that OnShow reads back. The flag decides which single button
 * is visible. That button reports 1 for OK or 0 for cancel to the callback before the popup
 * closes. The notice button opens the notice popup over it. OnHide clears the callback and text.
 */
using UnityEngine;
using System.Collections;

public class UpdatePop : GWindow {

	public UILabel m_txt_content;
	public GameObject m_btn_ok;
	public GameObject m_btn_cancel;
	public GameObject m_btn_notice;

	private UpdateResultHandler callBack;

	private string txt_content = string.Empty;

	public UpdatePop() {
	}

	void Awake() {
		UIEventListener.Get(m_btn_ok).onClick = onOkClick;
		UIEventListener.Get(m_btn_cancel).onClick = onCancelClick;
		UIEventListener.Get(m_btn_notice).onClick = onNoticelClick;
	}

	private void onNoticelClick(GameObject go) {
		Common.ui.OpenPopUpWindow(UIWinName.NOTICE_POP);
	}

	private void onCancelClick(GameObject go) {
		if (callBack != null) {
			callBack(0);
		}
		Common.ui.ClosePopUpWinByName(winName);
	}
	
	private void onOkClick(GameObject go) {
		if (callBack != null) {
			callBack(1);
		}
		Common.ui.ClosePopUpWinByName(winName);
	}

	public override void OnHide() {
		callBack = null;
		txt_content = string.Empty;
		m_txt_content.text = string.Empty;
	}

	public delegate void UpdateResultHandler(int isOk);

	public static void ShowUpdatePop(UpdateResultHandler callBack, string txt_content, int isShowUpdate) {
		Hashtable hash = new Hashtable();
		hash.Add("callBack", callBack);
		hash.Add("txt_content", txt_content);
		hash.Add("isShowUpdate", isShowUpdate);
		Common.ui.OpenPopUpWindow(UIWinName.UPDATE_POP, hash);
	}

	public override void OnShow(System.Object data){
		Hashtable hash = data as Hashtable;
		callBack = hash["callBack"] as UpdateResultHandler;
		txt_content = hash["txt_content"].ToString();
		m_txt_content.text = txt_content;

		// The flag is compared as text, so the int 1 becomes "1" and shows only OK; any other
		// value, such as 0, shows only cancel.
		string isShowUpdate = hash["isShowUpdate"].ToString();
		if (isShowUpdate == "1") {
			m_btn_cancel.SetActive(false);
			m_btn_ok.SetActive(true);
		} else {
			m_btn_cancel.SetActive(true);
			m_btn_ok.SetActive(false);
		}
	}
}
