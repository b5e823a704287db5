/*
 * Leaderboard window with a strip of main tabs and a strip of sub-tabs (all, day, week). Choosing
 * a tab sends a request to InfoModel or RankModel, and the matching success notice redraws one of
 * four lists. Season (duanwei) and flower results come from InfoModel and fill their own grids.
 * Every other tab reads RankModel.rankList, and the lv tab uses its own scroll view and grid. Each
 * list keeps its row components in a cache that is reused, grown and trimmed to the result count.
 * clear() destroys every grid's children and empties the caches on show and hide. The selected
 * tab's title is broadcast as a VV_UICHANGE_SUCC notice.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class RankUIWinMediator : GWindow, INoticeResponder
{
    public GameObject m_btn_back;

    public UIScrollView m_scroll_view;
    public UIGrid m_tab_grid;
    public UIGrid m_rank_grid;

    public UIGrid m_tab_sub_grid;

    //排行热点提示
    public GameObject m_txt_tip;

    //等级排行榜热点
    public UIScrollView m_scroll_view_lv;
    public UIGrid m_rank_grid_lv;
    //花排行榜
    public UIScrollView m_scroll_view_flower;
    public UIGrid m_rank_grid_flower;
    //段位排行榜
    public UIScrollView m_scroll_view_duanwei;
    public UIGrid m_rank_grid_duanwei;

    public GameObject other_go;
    public GameObject lv_go;

    public GameObject go_flower, go_not_flower, go_duanwei;

    public GameObject m_go_notopen;

    private InfoModel mInfoModel;
    private RankModel mRankModel;
    /// <summary>
    /// The three season notices share one handler, because each one fills
    /// mInfoModel.seasonRankList.
    /// </summary>
    private IList<string> _noticeList = new string[] {
        NotifyConst.MV_GET_SEASON_RANK_SUCC,
        NotifyConst.MV_GET_SEASON_DAY_RANK_SUCC,
        NotifyConst.MV_GET_SEASON_WEEK_RANK_SUCC,
        NotifyConst.MV_GET_SEND_FLOWER_RANK_SUCC,
        NotifyConst.MV_GET_RANK_SUCC
    };

    /// <summary>
    /// Caches of the row components in each grid, kept in the same order as the model lists, so a
    /// refresh reassigns existing rows instead of creating new ones.
    /// </summary>
    private List<SeasonRankItem> seasonlists = new List<SeasonRankItem>();
    private List<FlowerRankItem> flowerlists = new List<FlowerRankItem>();
    private List<RankItem> ranklist_others = new List<RankItem>();
    private List<RankItem> ranklist_lvs = new List<RankItem>();

    /// <summary>
    /// The window opens on the duanwei tab. The sub-tab default is day, but initSubTab forces all
    /// for the duanwei and lv tabs.
    /// </summary>
    private rankType selectTabDef = rankType.duanwei;
    private subTabType selectSubTabDef = subTabType.day;
    private string cur_title = string.Empty;
    void Awake()
    {
        this.mRankModel = Common.facade.RetrieveModel("RankModel") as RankModel;
        this.mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;

        UIEventListener.Get(m_btn_back).onClick = onBackClick;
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
            case NotifyConst.MV_GET_SEASON_RANK_SUCC:
                onSeasonRankList();
                break;
            case NotifyConst.MV_GET_SEASON_DAY_RANK_SUCC:
                onSeasonRankList();
                break;
            case NotifyConst.MV_GET_SEASON_WEEK_RANK_SUCC:
                onSeasonRankList();
                break;
            case NotifyConst.MV_GET_SEND_FLOWER_RANK_SUCC:
                onFlowerRankSucc();
                break;
            case NotifyConst.MV_GET_RANK_SUCC:
                onGetRankSucc();
                break;
        }
    }
    /// <summary>
    /// Switches to the season panel and reuses rows. For example, with 8 cached rows and 5 results,
    /// rows 0 to 4 get the new vos and the 3 extra rows are destroyed from the end.
    /// </summary>
    void onSeasonRankList()
    {
        go_flower.SetActive(false);
        go_duanwei.SetActive(true);
        go_not_flower.SetActive(false);
        m_scroll_view_duanwei.ResetPos();

        // The not-open panel shows only when the season list is empty.
        m_go_notopen.SetActive(mInfoModel.seasonRankList.Count == 0);
        for (var i = 0; i < mInfoModel.seasonRankList.Count; i++)
        {
            SeasonRankItem item = null;
            if (i < seasonlists.Count)
            {
                item = seasonlists[i];
            }
            else
            {
                item = Common.res.AddChildLocal(m_rank_grid_duanwei.gameObject, "UI/Social/SeasonRankItem").GetComponent<SeasonRankItem>();
                seasonlists.Add(item);
            }
            item.vo = mInfoModel.seasonRankList[i];
            // isShowAdd is off for the all view and on for day and week.
            if (selectSubTabDef == subTabType.all)
            {
                item.isShowAdd = false;
            }
            else
            {
                item.isShowAdd = true;
            }
            // Assigning onClick replaces the handler rather than adding another, so reused rows do
            // not collect duplicate handlers.
            UIEventListener.Get(item.gameObject).onClick = onSeasonRankViewRoleInfoClick;
        }
        m_rank_grid_duanwei.repositionNow = true;

        // The surplus count is zero or negative when the result list did not shrink, and the loop
        // then does nothing.
        var need_remove_cnt = seasonlists.Count - mInfoModel.seasonRankList.Count;
        for (var j = need_remove_cnt; j > 0; j--)
        {
            var item = seasonlists[seasonlists.Count - 1];
            MyTools.Destroy(item.gameObject);
            seasonlists.RemoveAt(seasonlists.Count - 1);

        }

    }
    void onSeasonRankViewRoleInfoClick(GameObject go)
    {
        SeasonRankVO vo = go.GetComponent<SeasonRankItem>().vo;
        if (vo != null)
        {

            Hashtable hash = new Hashtable();
            hash["roleId"] = vo.roleId;
            Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", hash);
        }
    }
    void onFlowerRankSucc()
    {
        updateFlowerRankList();
    }
    /// <summary>
    /// Uses the same reuse-and-trim scheme as the season list, on the flower grid and with
    /// flowerRankList.
    /// </summary>
    void updateFlowerRankList()
    {

        go_flower.SetActive(true);
        go_duanwei.SetActive(false);
        go_not_flower.SetActive(false);
        m_scroll_view_flower.ResetPos();
        for (var i = 0; i < mInfoModel.flowerRankList.Count; i++)
        {
            FlowerRankItem item = null;
            if (i < flowerlists.Count)
            {
                item = flowerlists[i];
            }
            else
            {
                item = Common.res.AddChildLocal(m_rank_grid_flower.gameObject, "UI/Social/FlowerRankItem").GetComponent<FlowerRankItem>();
                flowerlists.Add(item);
            }

            item.vo = mInfoModel.flowerRankList[i];
            item.isFlower = true;
            UIEventListener.Get(item.gameObject).onClick = onViewFlowerRoleInfoClick;
        }
        m_rank_grid_flower.repositionNow = true;

        var need_remove_cnt = flowerlists.Count - mInfoModel.flowerRankList.Count;
        for (var j = need_remove_cnt; j > 0; j--)
        {
            var item = flowerlists[flowerlists.Count - 1];
            MyTools.Destroy(item.gameObject);
            flowerlists.RemoveAt(flowerlists.Count - 1);

        }
    }
    void onViewFlowerRoleInfoClick(GameObject go)
    {
        FlowerRankVO vo = go.GetComponent<FlowerRankItem>().vo;
        if (vo != null)
        {

            Hashtable hash = new Hashtable();
            hash["roleId"] = vo.roleId;
            Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", hash);
        }
    }
    /// <summary>
    /// Picks which grid and cache receive RankModel.rankList. The lv tab has its own pair, while
    /// the remaining RankModel tabs share m_rank_grid and ranklist_others.
    /// </summary>
    void onGetRankSucc()
    {

        if (selectTabDef == rankType.lv)
        {
            updateRankList(m_scroll_view_lv, m_rank_grid_lv, ranklist_lvs);
        }
        else
        {
            updateRankList(m_scroll_view, m_rank_grid, ranklist_others);
        }
    }
    void updateRankList(UIScrollView scroll, UIGrid grid, List<RankItem> list)
    {
        go_flower.SetActive(false);
        go_duanwei.SetActive(false);
        go_not_flower.SetActive(true);
        // Reset before refilling, so a new list starts scrolled to the top.
        scroll.ResetPos();
        for (var i = 0; i < mRankModel.rankList.Count; i++)
        {
            RankItem item = null;
            if (i < list.Count)
            {
                item = list[i];
            }
            else
            {
                item = Common.res.AddChildLocal(grid.gameObject, "UI/Rank/RankItem").GetComponent<RankItem>();
                list.Add(item);
            }


            item.vo = mRankModel.rankList[i];
            // The room icon's handler reads the vo from the icon's parent, so m_s_room must be a
            // direct child of the RankItem object.
            UIEventListener.Get(item.m_s_room.gameObject).onClick = onAddRoomClick;
            UIEventListener.Get(item.gameObject).onClick = onViewRoleInfoClick;
        }
        grid.repositionNow = true;

        // Trims surplus rows from the end, the same way as the season and flower lists.
        var need_remove_cnt = list.Count - mRankModel.rankList.Count;
        for (var j = need_remove_cnt; j > 0; j--)
        {
            var item = list[list.Count - 1];
            MyTools.Destroy(item.gameObject);
            list.RemoveAt(list.Count - 1);

        }
    }
    /// <summary>
    /// Opens the same social window as clicking the row itself, looked up through the parent
    /// RankItem.
    /// </summary>
    void onAddRoomClick(GameObject go)
    {
        RankVO vo = go.transform.parent.GetComponent<RankItem>().vo;
        if (vo != null)
        {
            Hashtable hash = new Hashtable();
            hash["roleId"] = vo.roleId;

            Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", hash);
        }
    }
    void onViewRoleInfoClick(GameObject go)
    {
        RankVO vo = go.GetComponent<RankItem>().vo;
        if (vo != null)
        {

            Hashtable hash = new Hashtable();
            hash["roleId"] = vo.roleId;
            Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", hash);
        }
    }
    /// <summary>
    /// Rebuilds the main tab strip in a fixed order, marks the current selection, and takes that
    /// tab's title for settitle.
    /// </summary>
    void initTab()
    {
        MyTools.DestroyChildren(m_tab_grid.gameObject);
        rankType[] types = new rankType[] { rankType.duanwei, rankType.win, rankType.weight, rankType.mei_li, rankType.lv, rankType.flower, rankType.kill, rankType.fans };
        for (var i = 0; i < types.Length; i++)
        {
            RankTabItem item = Common.res.AddChildLocal(m_tab_grid.gameObject, "UI/Rank/RankTabItem").GetComponent<RankTabItem>();
            item.rank_type = types[i];
            if (item.rank_type == selectTabDef)
            {
                item.setSelectTab();
                this.cur_title = item.cur_title;
            }
            UIEventListener.Get(item.gameObject).onClick = onTabClick;
        }
        m_tab_grid.repositionNow = true;
    }
    /// <summary>
    /// Clicking the active tab does nothing. A new tab resets the sub-tab (all for lv, day
    /// otherwise), stores the new title, and rebuilds the sub-tab strip, which also sends the
    /// ranking request.
    /// </summary>
    void onTabClick(GameObject go)
    {
        RankTabItem item = go.GetComponent<RankTabItem>();
        if (item.rank_type != selectTabDef)
        {
            selectTabDef = item.rank_type;
            if (selectTabDef == rankType.lv)
            {
                selectSubTabDef = subTabType.all;
            }
            else
            {
                selectSubTabDef = subTabType.day;
            }
            this.cur_title = item.cur_title;
            initSubTab();
        }
    }
    /// <summary>
    /// clear runs first so that tabs, rows and caches from an earlier show are gone before initTab
    /// builds the strip. initSubTab then ends by requesting the first ranking.
    /// </summary>
    public override void OnShow(object data = null)
    {
        clear();
        initTab();
        initSubTab();
    }
    /// <summary>
    /// duanwei shows all, day, week and always starts on all. Other tabs apart from lv show day,
    /// week, all and keep the sub-tab chosen in onTabClick. The lv tab shows only all and swaps
    /// lv_go in for other_go.
    /// </summary>
    void initSubTab()
    {
        // The title is sent here, so every sub-tab rebuild also broadcasts the current tab's
        // title.
        this.settitle();
        MyTools.DestroyChildren(m_tab_sub_grid.gameObject);
        subTabType[] types;
        if (selectTabDef != rankType.lv)
        {
            if (selectTabDef == rankType.duanwei)
            {
                types = new subTabType[] { subTabType.all, subTabType.day, subTabType.week };
                selectSubTabDef = subTabType.all;
            }
            else
            {
                types = new subTabType[] { subTabType.day, subTabType.week, subTabType.all };
            }

            lv_go.SetActive(false);
            other_go.SetActive(true);
        }
        else
        {
            types = new subTabType[] { subTabType.all };
            selectSubTabDef = subTabType.all;
            lv_go.SetActive(true);
            other_go.SetActive(false);
        }
        for (var i = 0; i < types.Length; i++)
        {
            SubTabItem item = Common.res.AddChildLocal(m_tab_sub_grid.gameObject, "UI/Rank/SubTabItem").GetComponent<SubTabItem>();
            // isduanwei must be set before sub_type, because the sub_type setter reads it to
            // choose the background sprite.
            if (selectTabDef == rankType.duanwei)
            {
                item.isduanwei = true;
            }
            else
            {
                item.isduanwei = false;
            }
            item.sub_type = types[i];
            if (item.sub_type == selectSubTabDef)
            {
                item.setSelectTab();

            }
            UIEventListener.Get(item.gameObject).onClick = onSubTabClick;
        }
        m_tab_sub_grid.repositionNow = true;


        // Each rebuild of the sub-tab strip sends a new ranking request for the current tab and
        // sub-tab.
        getRank();
    }

    void settitle()
    {
        Common.facade.SendNotification(NotifyConst.VV_UICHANGE_SUCC, this.cur_title);
    }

    /// <summary>
    /// Clicking the active sub-tab again sends no request; a different one updates the selection
    /// and requests data.
    /// </summary>
    void onSubTabClick(GameObject go)
    {
        SubTabItem sitem = go.GetComponent<SubTabItem>();
        if (sitem.sub_type != selectSubTabDef)
        {
            selectSubTabDef = sitem.sub_type;
            getRank();
        }
    }
    public override void OnHide()
    {
        clear();
    }
    /// <summary>
    /// Destroys the tabs and the rows in every grid and empties all four caches together. Otherwise
    /// a cache could still hold destroyed rows that the next update would reuse. The title is then
    /// reset to empty and broadcast.
    /// </summary>
    void clear()
    {
        MyTools.DestroyChildren(m_tab_grid.gameObject);
        MyTools.DestroyChildren(m_tab_sub_grid.gameObject);
        m_scroll_view.ResetPos();
        m_scroll_view_lv.ResetPos();
        m_scroll_view_flower.ResetPos();
        m_scroll_view_duanwei.ResetPos();
        MyTools.DestroyChildren(m_rank_grid_lv.gameObject);
        MyTools.DestroyChildren(m_rank_grid.gameObject);
        MyTools.DestroyChildren(m_rank_grid_flower.gameObject);
        MyTools.DestroyChildren(m_rank_grid_duanwei.gameObject);
        ranklist_lvs.Clear();
        ranklist_others.Clear();
        flowerlists.Clear();
        seasonlists.Clear();
        this.cur_title = string.Empty;
        settitle();
    }
    /// <summary>
    /// duanwei splits into three InfoModel requests by sub-tab. flower and mei_li send the sub-tab
    /// as an int and show the tip. Every other tab sends both the tab and the sub-tab as ints to
    /// RankModel and hides the tip.
    /// </summary>
    void getRank()
    {


        if (selectTabDef == rankType.duanwei)
        {
            switch (selectSubTabDef)
            {
                case subTabType.all:
                    mInfoModel.DoGetSeasonRankAsk();
                    break;
                case subTabType.day:
                    mInfoModel.DoGetDailyRankAsk();
                    break;
                case subTabType.week:
                    mInfoModel.DoGetWeekRankAsk();
                    break;

            }


        }
        else if (selectTabDef == rankType.flower)
        {
            // The flower request takes its day, week or all period from the sub-tab's enum value
            // cast to int.
            mInfoModel.DoGetSendFlowerRankAsk((int)selectSubTabDef);
            m_txt_tip.SetActive(true);
        }
        else if (selectTabDef == rankType.mei_li)
        {
            mRankModel.DoGetDianzanRankAsk((int)selectSubTabDef);
            m_txt_tip.SetActive(true);
        }
        else
        {
            mRankModel.DoGetRankAsk((int)selectTabDef, (int)selectSubTabDef);
            m_txt_tip.SetActive(false);
        }
    }
}
