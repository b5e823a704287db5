using System.Collections;
using UnityEngine;

/// <summary>
/// An OK/Cancel pop-up. The caller's handler gets 1 for OK and 0 for Cancel once the window has
/// closed, so it may open another alert.
/// </summary>
public class Alert : GWindow
{
	public delegate void AlertResultHandler(int isOk);

	public UILabel m_txt_content;

	public GameObject m_btn_ok;

	public GameObject m_btn_cancel;

	public UILabel m_txt_ok;

	public UILabel m_txt_cancel;

	private Alert.AlertResultHandler callBack;

	private bool isSys;

	private void Awake()
	{
		UIEventListener.Get(this.m_btn_ok).onClick = new UIEventListener.VoidDelegate(this.onOkClick);
		UIEventListener.Get(this.m_btn_cancel).onClick = new UIEventListener.VoidDelegate(this.onCancelClick);
	}

	/// <summary>
	/// data is the Hashtable that ShowAlert builds.
	/// </summary>
	public override void OnShow(object data)
	{
		Hashtable hashtable = data as Hashtable;
		this.callBack = (hashtable["callBack"] as Alert.AlertResultHandler);
		this.isSys = (bool)hashtable["isSys"];
		this.m_txt_content.text = (hashtable["txt_content"] as string);
		this.m_txt_ok.text = (hashtable["btn_ok"] as string);
		this.m_txt_cancel.text = (hashtable["btn_cancel"] as string);
		this.m_btn_cancel.SetActive(!(bool)hashtable["isHideCancel"]);
	}

	private void onOkClick(GameObject go)
	{
		this.answer(1);
	}

	private void onCancelClick(GameObject go)
	{
		this.answer(0);
	}

	private void answer(int isOk)
	{
		Alert.AlertResultHandler handler = this.callBack;
		if (this.isSys)
		{
			Common.ui.CloseSysPopupWin(base.winName);
		}
		else
		{
			Common.ui.ClosePopUpWinByName(base.winName);
		}
		if (handler != null)
		{
			handler(isOk);
		}
	}

	public override void OnHide()
	{
		// A reused window must not answer the previous caller.
		this.callBack = null;
		this.m_txt_content.text = string.Empty;
	}

	public static void ShowAlert(Alert.AlertResultHandler callBack, string txt_content)
	{
		Alert.ShowAlert(callBack, txt_content, false, false, true);
	}

	public static void ShowAlert(Alert.AlertResultHandler callBack, string txt_content, bool isHideCancel, bool isSys, bool isModal)
	{
		Alert.ShowAlert(callBack, txt_content, Lang.Get("txt_btn_ok"), Lang.Get("txt_btn_cancel"), isHideCancel, isSys, isModal);
	}

	/// <summary>
	/// isHideCancel leaves only OK; isSys opens it in the system top layer above the other pop-ups.
	/// </summary>
	public static void ShowAlert(Alert.AlertResultHandler callBack, string txt_content, string btn_ok_txt, string btn_cancel_txt, bool isHideCancel, bool isSys, bool isModal)
	{
		Hashtable hashtable = new Hashtable();
		hashtable.Add("callBack", callBack);
		hashtable.Add("txt_content", txt_content);
		hashtable.Add("btn_ok", btn_ok_txt);
		hashtable.Add("btn_cancel", btn_cancel_txt);
		hashtable.Add("isHideCancel", isHideCancel);
		hashtable.Add("isSys", isSys);
		if (isSys)
		{
			Common.ui.OpenSysPopupWin(UIWinName.ALERT, Common.ui.sysTopLayer, hashtable, 0, isModal);
		}
		else
		{
			Common.ui.OpenPopUpWindow(UIWinName.ALERT, hashtable, isModal);
		}
	}
}
