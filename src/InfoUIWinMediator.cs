/*
 * Builds a tabbed info window. On show, it clears the tab grid and the content panel. For each tab
 * type, it then creates a tab item and a content window, links the two, and marks the tab that
 * matches the stored selection. The selected tab's title goes out through the "vv_uichange_succ"
 * notification when the window is built and whenever the selection changes, and an empty title is
 * sent on hide. Content windows are kept in a list so that OnHide can forward hiding to each one
 * before everything is destroyed.
 */
using Game.FrameWork.Interfaces;
using System;
using System.Collections.Generic;
using UnityEngine;

public class InfoUIWinMediator : GWindow,INoticeResponder
{
    public GameObject m_btn_back;

    public GameObject m_win_panel;

    public UIGrid m_tab_grid;

    private InfoModel mInfoModel;


    public GameObject m_go_chengjiu;

    /// <summary>
    /// Current tab. It is kept across hides, so an OnShow with null data builds the tabs with the
    /// last selection still marked.
    /// </summary>
    private infoType selectTabDef;
    /// <summary>
    /// NotificationList returns these notice types, and NotifyHandler switches on the same strings,
    /// so any notice added here needs a matching case there.
    /// </summary>
    private IList<string> _noticeList = new string[] { "gm_player_achievement_update" };
    private string cur_title = string.Empty;
    /// <summary>
    /// Holds the GWindow of each content window created in initTab, so that OnHide can call OnHide
    /// on each one.
    /// </summary>
    private List<GWindow> listContentWin = new List<GWindow> ();
    void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        UIEventListener.Get (m_btn_back).onClick = onBackClick;

    }

    void onBackClick(GameObject go)
    {
        Common.ui.SwitchWin("UI/Main/MainUIWin");
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "gm_player_achievement_update":
                onChengjiuUpdate();
                break;
        }
    }


    private void onChengjiuUpdate()
    {
    }

    public override void OnShow(object data = null)
    {
        // When data is given, it must be a boxed integer tab value. A boxed long or a string would
        // fail the cast and throw.
        if (data != null)
        {
            selectTabDef = (infoType)((int)data);
        }
        // initTab runs first so that the tab items and content windows exist before the
        // achievement handler is called.
        initTab();
        onChengjiuUpdate();
    }

    public override void OnHide()
    {
        for (int i = 0; i < listContentWin.Count; i++)
        {
            // Forwards hiding to every content window before the list is cleared and their objects
            // are destroyed below, so each gets its OnHide while it still exists.
            listContentWin[i].OnHide();
        }
        listContentWin.Clear();
        MyTools.DestroyChildren(m_tab_grid.gameObject);
        MyTools.DestroyChildren(m_win_panel);
        // Sends an empty title so listeners of "vv_uichange_succ" drop this window's title once it
        // hides.
        this.cur_title = string.Empty;
        settitle();
    }

    private void initTab()
    {
        // Clears any leftover tabs and content windows, so that showing the window twice does not
        // stack duplicates.
        MyTools.DestroyChildren(m_tab_grid.gameObject);
        MyTools.DestroyChildren(m_win_panel);
        infoType[] temp_tabs = new infoType[] { infoType.grxx, infoType.zhxx };
        if (Common.isAppAuditing)
        {
            // While the app is auditing, the array is replaced by a one-element array that holds
            // infoType's default value, so only one tab is built.
            temp_tabs = new infoType[1];
        }
        this.listContentWin.Clear();
        for (int i = 0; i < temp_tabs.Length; i++)
        {
            GameObject temp_tab = Common.res.AddChildLocal(m_tab_grid.gameObject, "UI/Info/InfoTabItem");
            InfoTabItem temp_tab_item = temp_tab.GetComponent<InfoTabItem>();
            temp_tab_item.info_type = temp_tabs[i];
            GameObject temp_win = null;
            // A tab type with no case here still gets a tab item, but it gets no content window
            // and is not added to listContentWin.
            switch (temp_tabs[i])
            {
                case infoType.grxx:
                    temp_win = Common.res.AddChildLocal(m_win_panel, "UI/Info/GrxxUIWin");
                    break;
                case infoType.zhxx:
                    temp_win = Common.res.AddChildLocal(m_win_panel, "UI/Info/ZhxxUIWin");
                    break;

            }
            if (temp_win != null)
            {
                listContentWin.Add(temp_win.GetComponent<GWindow>());
                temp_tab_item.setActivateWin(temp_win);
            }

            UIEventListener.Get(temp_tab_item.gameObject).onClick = onTabClick;
            // If no built tab matches selectTabDef, no tab is selected and cur_title keeps its
            // earlier value, which is empty after a hide.
            if (temp_tab_item.info_type == selectTabDef)
            {
                temp_tab_item.setSelectTab();
                this.cur_title = temp_tab_item.cur_title;
            }

        }
        // Asks the grid to lay out the newly added tab items again.
        m_tab_grid.repositionNow = true;
        settitle();
    }

    private void onTabClick(GameObject go)
    {
        InfoTabItem temp_item = go.GetComponent<InfoTabItem>();
        // Clicking the tab that is already selected changes nothing and sends no title
        // notification.
        if (temp_item.info_type != selectTabDef)
        {
            selectTabDef = temp_item.info_type;
            this.cur_title = temp_item.cur_title;
            settitle();
        }

    }


    private void settitle()
    {
        Common.facade.SendNotification("vv_uichange_succ", cur_title);
    }

}
