/*
 * Two-button choice popup opened through UploadChooseAlert, which packs a callback and a message
 * into a Hashtable that OnShow unpacks. OK passes 1 to the callback and cancel passes 0, then the
 * popup closes itself. The notice button opens the notice popup on top without closing this one.
 * OnHide drops the callback and text so a later showing starts empty.
 */
using UnityEngine;
using System.Collections;

public class UpdateChoosePop : GWindow {
	
	public UILabel m_txt_content;
	public GameObject m_btn_ok;
	public GameObject m_btn_cancel;
	public GameObject m_btn_notice;

	private UpdateChooseHandler callBack;

	private string txt_content = string.Empty;
	
	public UpdateChoosePop() {
	}
	
	void Awake() {
		UIEventListener.Get(m_btn_ok.gameObject).onClick = onOkClick;
		UIEventListener.Get(m_btn_cancel.gameObject).onClick = onCancelClick;
		UIEventListener.Get(m_btn_notice).onClick = onNoticelClick;
	}

	private void onNoticelClick(GameObject go) {
		Common.ui.OpenPopUpWindow(UIWinName.NOTICE_POP);
	}	
	
	public override void OnShow(System.Object data){
		// Expects a Hashtable built as in UploadChooseAlert; a missing key just leaves that value
		// null.
		Hashtable hash = data as Hashtable;
		callBack = hash["callBack"] as UpdateChooseHandler;
		txt_content = hash["txt_content"] as string;
		m_txt_content.text = txt_content;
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

	public static void UploadChooseAlert(UpdateChooseHandler callback, string txt_content) {
		Hashtable hash = new Hashtable();
		hash.Add("callBack", callback);
		hash.Add("txt_content", txt_content);
		Common.ui.OpenPopUpWindow(UIWinName.UPDATE_CHOOSE_POP, hash);
	}
	
	public delegate void UpdateChooseHandler(int isOk);
}
