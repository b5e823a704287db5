/*
 * A one-button popup. ShowConfirm packs a callback, a message and a button label into a Hashtable
 * and opens the window in the system top layer. OnShow reads those keys back into the labels, and
 * pressing the button runs the callback and closes the popup. OnHide drops the callback and text,
 * so a reused window carries nothing over.
 */
using System.Collections;
using UnityEngine;

public class Confirm : GWindow
{
	public delegate void AlertResultHandler();

	public UILabel m_txt_content;

	public GameObject m_btn_ok;

	private Confirm.AlertResultHandler callBack;

	private string txt_content = string.Empty;

	private string txt_btn_ok = string.Empty;

	private void Awake()
	{
		UIEventListener.Get(this.m_btn_ok).onClick = new UIEventListener.VoidDelegate(this.onOkClick);
	}

	public override void OnShow(object data)
	{
		// data must be a Hashtable; any other value leaves hashtable null and the next line
		// throws. A missing key only yields null.
		Hashtable hashtable = data as Hashtable;
		this.callBack = (hashtable["callBack"] as Confirm.AlertResultHandler);
		this.txt_content = (hashtable["txt_content"] as string);
		this.txt_btn_ok = (hashtable["btn_ok"] as string);
		this.m_txt_content.text = this.txt_content;
		this.m_btn_ok.GetComponentInChildren<UILabel>().text = this.txt_btn_ok;
	}

	private void onOkClick(GameObject go)
	{
		if (this.callBack != null)
		{
			this.callBack.Invoke();
		}
		Common.ui.CloseSysPopupWin(base.winName);
	}

	public override void OnHide()
	{
		this.callBack = null;
		this.txt_content = string.Empty;
		this.m_txt_content.text = string.Empty;
		this.txt_btn_ok = string.Empty;
	}

	public static void ShowConfirm(Confirm.AlertResultHandler callBack, string txt_content)
	{
		Confirm.ShowConfirm(callBack, txt_content, Lang.Get("txt_btn_ok"));
	}

	public static void ShowConfirm(Confirm.AlertResultHandler callBack, string txt_content, string btn_ok_txt)
	{
		Hashtable hashtable = new Hashtable();
		hashtable.Add("callBack", callBack);
		hashtable.Add("txt_content", txt_content);
		hashtable.Add("btn_ok", btn_ok_txt);
		// The keys added above must match the ones OnShow reads.
		Common.ui.OpenSysPopupWin("UI/Common/Confirm", Common.ui.sysTopLayer, hashtable, 0, true);
	}
}
