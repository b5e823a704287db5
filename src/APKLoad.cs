/*
 * Shows a pop-up with the package name and size, and turns an OK or Cancel click into one call of
 * the caller's handler. ShowApkLoad packs the handler and both texts into a Hashtable that OnShow
 * unpacks by the same keys. answer closes the window before calling the handler, and OnHide drops
 * the handler so a reused window cannot answer an earlier caller.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Asks whether to download the new client package (name and size from the version file). The
/// handler gets 1 to download, 0 to decline.
/// </summary>
public class APKLoad : GWindow
{
	public delegate void APKLoadHandler(int isOk);

	public UILabel m_txt_name;

	public UILabel m_txt_size;

	public GameObject m_btn_ok;

	public GameObject m_btn_cancel;

	private APKLoad.APKLoadHandler callBack;

	private void Awake()
	{
		UIEventListener.Get(this.m_btn_ok).onClick = new UIEventListener.VoidDelegate(this.onOkClick);
		UIEventListener.Get(this.m_btn_cancel).onClick = new UIEventListener.VoidDelegate(this.onCancelClick);
	}

	public override void OnShow(object data)
	{
		Hashtable hashtable = data as Hashtable;
		this.callBack = (hashtable["callBack"] as APKLoad.APKLoadHandler);
		this.m_txt_name.text = (hashtable["name"] as string);
		this.m_txt_size.text = (hashtable["size"] as string);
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
		// Kept in a local so the handler is still called if closing the window runs OnHide, which
		// clears callBack.
		APKLoad.APKLoadHandler handler = this.callBack;
		Common.ui.ClosePopUpWinByName(base.winName);
		if (handler != null)
		{
			handler(isOk);
		}
	}

	public override void OnHide()
	{
		this.callBack = null;
	}

	public static void ShowApkLoad(APKLoad.APKLoadHandler callBack, string name, string size)
	{
		Hashtable hashtable = new Hashtable();
		hashtable.Add("callBack", callBack);
		hashtable.Add("name", name);
		hashtable.Add("size", size);
		Common.ui.OpenPopUpWindow(UIWinName.APK_LOAD, hashtable, true);
	}
}
