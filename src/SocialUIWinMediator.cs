/*
 * Hosts the social window, with info, photo and season tabs for one role. OnShow or a
 * 'vv_social_tab_change' notice calls initData, which tears down the tabs and sub-windows, reads
 * the tab type and roleId from a Hashtable, and requests season and role info from InfoModel. When
 * 'mv_get_other_role_succ' arrives, initTab builds the three tabs with their content windows and
 * selects the requested tab. isInitSucc limits that build to once per initData.
 */
using System;
using System.Collections;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;
using UnityEngine;

public class SocialUIWinMediator : GWindow, INoticeResponder
{
    public GameObject m_btn_close_all;

    public GameObject m_win_panel;

    public UIGrid m_tab_grid;

    public GameObject m_btn_close;

    private InfoModel mInfoModel;

    /// <summary>
    /// Tab to select when the tabs are built; it is info if the data names none.
    /// </summary>
    ESocialType selectTabDef;

    /// <summary>
    /// Role whose data is shown; it keeps the previous value when the data has no roleId.
    /// </summary>
    long           selectRoleId;

    /// <summary>
    /// Keeps repeated role-info notices from rebuilding the tabs; initData and OnHide reset it.
    /// </summary>
    private bool isInitSucc = false;

    /// <summary>
    /// Content windows created by initTab, kept so that clearSubWin can call their OnHide before
    /// destroying them.
    /// </summary>
    private List<GWindow> listContentWin = new List<GWindow>();

    IList<string> _noticeList = new List<string>{
        "vv_social_tab_change",
        "mv_get_other_role_succ"
    };

    void Awake()
    {
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        UIEventListener.Get(m_btn_close_all).onClick = onCloseClick;
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
    }

    void onCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "vv_social_tab_change":
                initData(note.Body);
                break;
            case "mv_get_other_role_succ":
                initTab();
                break;
            default:
                break;

        }
    }

    public override void OnShow(object data = null)
    {
        initData(data);
    }

    /// <summary>
    /// Null data is ignored. 'type' must be boxed as int and 'roleId' as long, or the casts throw.
    /// </summary>
    private void initData(object data)
    {
        if (data != null)
        {
            isInitSucc = false;
            
			clearSubWin();
			
			MyTools.DestroyChildren(m_tab_grid.gameObject);
			
            Hashtable mbody = data as Hashtable;

            if (mbody.ContainsKey("type"))
            {
                selectTabDef = (ESocialType)((int)mbody["type"]);
            }
            else
            {
                selectTabDef = ESocialType.info;
            }

            if (mbody.ContainsKey("roleId"))
            {
                selectRoleId = (long)mbody["roleId"];
            }

            // Zeroing the selected roleId before the requests makes roleId > 0 checks, such as the
            // one in SendFromPop, fail for the old role while new data is requested.
            mInfoModel.roleInfoVOSelect.roleId = 0;
            mInfoModel.DoSeasonInfoAsk(selectRoleId);

            mInfoModel.DoGetOtherRoleAsk(selectRoleId);
        }
    }
    

    //关闭
    public override void OnHide()
    {
        isInitSucc = false;
        clearSubWin();

        MyTools.DestroyChildren(m_tab_grid.gameObject);
    }

    //清除子界面
    void clearSubWin()
    {
        // Calls OnHide on each content window so each runs its own hide logic, then destroys their
        // objects.
        for (int i = 0; i < listContentWin.Count; ++i)
        {
            listContentWin[i].OnHide();
        }

        listContentWin.Clear();

        MyTools.DestroyChildren(m_win_panel);
    }

    /// <summary>
    /// E.g. with type season, all three tabs are created, and only the season tab gets
    /// setSelectTab.
    /// </summary>
    void initTab()
    {
        if (isInitSucc)
        {
            return;
        }
        isInitSucc = true;
        clearSubWin();

        MyTools.DestroyChildren(m_tab_grid.gameObject);
		MyTools.DestroyChildren(m_win_panel);

        ESocialType[] tablist = new ESocialType[]
        {
                                  ESocialType.info,
                                  ESocialType.photo,
                                  ESocialType.season
                            };

        listContentWin.Clear();
        for (int i = 0; i < tablist.Length; i++)
        {
            SocialTabItem mTip = Common.res.AddChildLocal(m_tab_grid.gameObject, "UI/Social/SocialTabItem").GetComponent<SocialTabItem>();
            mTip.social_type = tablist[i];

            GameObject mgo = null;
            switch (tablist[i])
            {
                case ESocialType.info:
                    mgo = Common.res.popWinAddChildLocal(m_win_panel, "UI/Rank/RankRoleInfoPop");
                    break;
                case ESocialType.photo:
                    mgo = Common.res.popWinAddChildLocal(m_win_panel, "UI/Social/PhotoAlbumUIWin");

                    break;
                case ESocialType.season:
                    mgo = Common.res.popWinAddChildLocal(m_win_panel, "UI/Social/BattleInfoPop");
                    break;
            }

            // When no object comes back, the tab is still added but gets no content window.
            if (mgo != null)
            {
                listContentWin.Add(mgo.GetComponent<GWindow>());

                mTip.setActivateWin(mgo);
            }

            if (mTip.social_type == selectTabDef)
            {
                mTip.setSelectTab();
            }
        }

        // The grid lays out the new tabs on its next update.
        m_tab_grid.repositionNow = true;
    }
}
