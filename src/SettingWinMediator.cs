/*
 * Settings popup. OnShow shows the client and resource versions, then builds one tab and one
 * content window for each ESettingType in its list, links them and selects the sys tab. OnHide
 * calls OnHide on each content window and destroys the windows and tabs.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using Ionic.Zlib;

public class SettingWinMediator : GWindow
{
	public GameObject m_btn_close_all;
	public GameObject m_win_panel;

	public UIGrid m_tab_grid;

	public GameObject m_btn_close;

	public UILabel m_txt_res;
	public UILabel m_txt_ver;

	private InfoModel mInfoModel;
	/// <summary>
	/// The tab selected each time the window opens.
	/// </summary>
	ESettingType selectTabDef = ESettingType.sys;
	private List<GWindow> listContentWin = new List<GWindow>();

	void Awake()
	{
		mInfoModel = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;
		UIEventListener.Get(m_btn_close_all).onClick = onCloseClick;
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
	}

	/// <summary>
	/// Both the background and the close button close this popup by its window name.
	/// </summary>
	void onCloseClick(GameObject go)
	{
		Common.ui.ClosePopUpWinByName(winName);
	}

	public override void OnShow(object data=null)
	{
		m_txt_ver.text = "ver:" + ClientInfo.Instance.version;
		m_txt_res.text = "res:" + ClientInfo.Instance.resVersion + "_" + Common.remoteResVersion;
		initTab();
	}

	public override void OnHide()
	{
		clearSubWin();
		MyTools.DestroyChildren(m_tab_grid.gameObject);
	}

	/// <summary>
	/// Each content window gets OnHide before its object is destroyed, so it can reset its own
	/// state.
	/// </summary>
	void clearSubWin ()
	{
		for(int i=0;i<listContentWin.Count;i++)
		{
			listContentWin[i].OnHide();
		}
		listContentWin.Clear();
		MyTools.DestroyChildren(m_win_panel);
	}

	void initTab ()
	{
		// Clears earlier tabs and content first, so opening again does not create duplicates.
		clearSubWin();

		MyTools.DestroyChildren(m_tab_grid.gameObject);

		MyTools.DestroyChildren(m_win_panel);

        ESettingType[] arr = new ESettingType[]{ESettingType.sys,ESettingType.pos,};

		listContentWin.Clear();
		for(int i=0;i<arr.Length;i++)
		{
			SettingTabItem tab = Common.res.AddChildLocal(m_tab_grid.gameObject,"UI/Main/SettingTabItem").GetComponent<SettingTabItem>();
			tab.setting_type = arr[i];
			GameObject contentGo = null;
			switch(arr[i])
			{
			case ESettingType.sys:
                contentGo = Common.res.popWinAddChildLocal(m_win_panel,"UI/Main/SettingSysWin");
				break;
            case ESettingType.pos:
                contentGo = Common.res.popWinAddChildLocal(m_win_panel,"UI/Main/SettingPosWin");
                break;
			}
			// A type without a content prefab gets a tab but no linked window.
			if(contentGo!=null)
			{
				listContentWin.Add(contentGo.GetComponent<GWindow>());
				tab.setActivateWin(contentGo);
			}
			if(tab.setting_type == selectTabDef)
			{
				tab.setSelectTab();
			}
		}

		// Asks the grid to lay out the newly added tabs again.
		m_tab_grid.repositionNow = true;
	}
}
