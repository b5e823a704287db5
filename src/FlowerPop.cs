/*
 * Flower pop-up that builds tab items and matching content windows. On another role's card it
 * offers two tabs, sendto and sendfrom, each tied to its own window. On one's own card only a
 * sendfrom window is made, the tab grid is hidden and that window is shown directly. OnShow picks
 * the starting tab from its data, and OnHide hides every content window before destroying them and
 * the tabs.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public enum EFlowerPopTab
{
	sendto = 1,
	sendfrom = 2
}

public class FlowerPop : GWindow,INoticeResponder
{
	public GameObject m_btn_close_all;
	public GameObject m_win_panel;
	public GameObject m_go_self;
	public GameObject m_go_other;

	public UIGrid m_tab_grid;

	private List<GWindow> listContentWin = new List<GWindow>();

	private InfoModel mInfoModel;
	/// <summary>
	/// Starting tab. It keeps its value between shows when OnShow gets no data, and is forced to
	/// sendfrom on one's own card.
	/// </summary>
	private EFlowerPopTab selectTabDef = EFlowerPopTab.sendto;
	
	/// <summary>
	/// Empty, so NotifyHandler's switch handles no notice types.
	/// </summary>
	private IList<string> _noticeList = new string[]{
	};

    void Awake()
	{
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		UIEventListener.Get(m_btn_close_all).onClick = onCloseClick;
	}

	
	private void onCloseClick(GameObject btn)
	{
		Common.ui.ClosePopUpWinByName(winName);	
	}
	
	public IList<string> NotificationList()
	{
		return _noticeList;
	}

	public void NotifyHandler(INotification note)
	{
		switch(note.Type) 
		{
		}
	}

	public override void OnShow (object data = null)
	{
		if (data != null)
		{
			selectTabDef = (EFlowerPopTab)data;
		}
		initTab();
	}

    public override void OnHide()
    {
		clearSubWin();
		MyTools.DestroyChildren(m_tab_grid.gameObject);
    }

    private void clearSubWin()
    {
		for (int i=0; i<listContentWin.Count;i++)
		{
			// Each sub-window runs its own OnHide before its object is destroyed below.
			listContentWin[i].OnHide();
		}
		listContentWin.Clear();
		MyTools.DestroyChildren(m_win_panel);
    }

    private void initTab()
	{
		clearSubWin();
		MyTools.DestroyChildren(m_tab_grid.gameObject);
		MyTools.DestroyChildren(m_win_panel);
		bool isonlyone = false;
		EFlowerPopTab[] items;
		// One's own card means the selected role id is positive and equals the player's own; id 0
		// always falls to the two-tab branch.
		if (mInfoModel.roleInfoVOSelect.roleId > 0 &&
		    mInfoModel.roleInfoVOSelect.roleId ==mInfoModel.selfRoleVO.roleId)
		{
			items = new EFlowerPopTab[]{
				EFlowerPopTab.sendfrom
			};
			selectTabDef = EFlowerPopTab.sendfrom;
			isonlyone = true;
		}
		else
		{
			items = new EFlowerPopTab[]{
				EFlowerPopTab.sendto,
				EFlowerPopTab.sendfrom
			};
			isonlyone = false;
		}
		m_tab_grid.gameObject.SetActive(!isonlyone);
		m_go_self.SetActive(isonlyone);
		m_go_other.SetActive(!isonlyone);

		listContentWin.Clear();
		for (int i=0; i<items.Length; i++)
		{
			FlowerPopTabItem item = Common.res.AddChildLocal(m_tab_grid.gameObject,"UI/Social/FlowerPopTabItem").GetComponent<FlowerPopTabItem>();
			// isonlyOne must be set before f_pop_type, because the f_pop_type setter reads it to
			// pick the title and background.
			item.isonlyOne = isonlyone;
			item.f_pop_type = items[i];
			GameObject winGo = null;			
			switch (items[i])
			{
			case EFlowerPopTab.sendto:
				winGo = Common.res.popWinAddChildLocal(m_win_panel, "UI/Social/SendFlowerPop");
				break;
			case EFlowerPopTab.sendfrom:
				if (isonlyone)
				{
					winGo = Common.res.popWinAddChildLocal(m_win_panel, "UI/Social/SendSelfFromPop");
				}
				else
				{
					winGo = Common.res.popWinAddChildLocal(m_win_panel, "UI/Social/SendFromPop");
				}
				break;
			}
			if (winGo != null)
			{
				listContentWin.Add(winGo.GetComponent<GWindow>());
				item.setActivateWin(winGo);
			}

			if (item.f_pop_type == selectTabDef)
			{
				item.setSelectTab();
			}
		}
		// On one's own card the tab grid is hidden, so its tab never starts to show the window.
		if (isonlyone)
		{
			listContentWin[0].OnShow();
		}
		m_tab_grid.repositionNow = true;
	}
}
