/*
 * Drives the daily sign-in window: it builds a grid of day items and a grid of cumulative-count
 * items from ActivityModel and refreshes them on model notifications. OnShow clears the item maps
 * and calls onUpdateList. That method rebuilds the day grid, scrolls toward the current day and
 * asks the model for count info; the resulting notice fills the count grid. The sign, paid
 * retroactive sign and back buttons send requests through the models. Each reward success notice
 * re-requests count info, refreshes the buttons and updates the one affected day item.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using Game.FrameWork;
using Game.FrameWork.Interfaces;

public class DailySginWinMediator : GWindow,INoticeResponder
{
    public UIGrid m_list_grid;
    public UIScrollView m_scroll_view;
    public UIGrid m_list_grid_count;
    public GameObject m_btn_sign;
    public GameObject m_btn_sign_rmb;

    private InfoModel mInfoModel;
    private ActivityModel mActivityModel;
    /// <summary>
    /// Day items keyed like ActivityModel.dailySignDic, so a success notice can update one item by
    /// its day.
    /// </summary>
    public Dictionary<int,DailySginItem> mDailyDic = new Dictionary<int,DailySginItem>();
    /// <summary>
    /// Count items keyed like ActivityModel.sginCountDic, including -1. On refresh, existing items
    /// are reused instead of being added again.
    /// </summary>
    public Dictionary<int,SignCountItem> mSignCountDic = new Dictionary<int,SignCountItem>();
    /// <summary>
    /// Notice names returned by NotificationList. Each one also needs a case in NotifyHandler to
    /// have any effect.
    /// </summary>
    private IList<string> _noticeList = new string[]{
        "mv_get_newsign_list_succ",
        "mv_get_newsign_reward_succ",
        "mv_get_newsign_by_rmb_reward_succ",
        "mv_get_sign_count_info_succ",
        "mv_get_sign_count_reward_succ"
    };
    
    public UILabel m_txt_title;
    public UILabel m_txt_cost;
    public UILabel m_txt_count_day;
    public UISlider m_bar_day;
    public GameObject m_btn_back;

    private void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        mActivityModel = Common.facade.RetrieveModel("ActivityModel") as ActivityModel;
        UIEventListener.Get(m_btn_sign).onClick = onSignClick;
        UIEventListener.Get(m_btn_sign_rmb).onClick = onSignBuyRmbClick;
        UIEventListener.Get(m_btn_back).onClick = onBackClick;
    }

    private void onBackClick(GameObject go)
    {
        Common.ui.WinBack(null);
    }

    /// <summary>
    /// When no daily reward is available, the sign button acts as a close button, which matches the
    /// label setBtn gives it.
    /// </summary>
    private void onSignClick(GameObject go)
    {
        if(mActivityModel.canGetDailyReward)
        {
            mActivityModel.DoGetNewSignRewardAsk();
        }else
        {
            Common.ui.WinBack(null);
        }
    }

    private void onSignBuyRmbClick(GameObject go)
    {
        doBuqian();
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        // Reward notices carry the day as an int in Body, and the cast throws if Body holds
        // anything else.
        switch(note.Type)
        {
            case "mv_get_newsign_list_succ":
                onUpdateList();
                break;
            case "mv_get_newsign_reward_succ":
                onGetSginRewardSucc((int)note.Body);
                break;
            case "mv_get_newsign_by_rmb_reward_succ":
                onGetSginRmbRewardSucc((int)note.Body);
                break;
            case "mv_get_sign_count_info_succ":
                onGetSignCountSucc();
                break;
            case "mv_get_sign_count_reward_succ":
                onGetSignCountRewardSucc((int)note.Body);
                break;
        }
    }

    private void onGetSignCountRewardSucc(int day)
    {
        // A day of -1 selects the all-claimed message instead of the per-day one.
        if(day == -1)
            Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("m_get_count_sign_all_succ"));
        else
            Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("m_get_count_sign_succ",day));
        updateCountGrid();
    }

    private void onGetSignCountSucc()
    {
        updateCountGrid();
    }

    private void updateCountGrid()
    {
        m_txt_count_day.text = mActivityModel.countSignDay.ToString();
        List<int> linshi = new List<int>();
        foreach(int key in mActivityModel.sginCountDic.Keys)
        {
            // Key -1 has no day number of its own, so signMaxDay stands in as its threshold for
            // the progress bar.
            if(key == -1)
            {
                int max = mActivityModel.signMaxDay;
                linshi.Add(max);
            }else
            {
                linshi.Add(key);
            }
            SignCountItem item;
            if(mSignCountDic.ContainsKey(key))
            {
                item = mSignCountDic[key];
            }else
            {
                item = Common.res.AddChildLocal(m_list_grid_count.gameObject,"UI/Activity/SignCountItem").GetComponent<SignCountItem>();
            }
            item.vo = mActivityModel.sginCountDic[key];
            mSignCountDic[key] = item;
            // Assigning onClick replaces the handler, so a reused item does not stack click
            // handlers.
            UIEventListener.Get(item.gameObject).onClick = onItemCountClick;
        }

        // The bar stops at the first threshold, in key order, that is not below countSignDay. For
        // example, with 5 days signed and thresholds 7, 14 and 28, it shows 5/7.
        // If every threshold is passed, the bar keeps its earlier value.
        for(int i=0;i<linshi.Count;i++)
        {
            int max = linshi[i];
            if(mActivityModel.countSignDay <= max)
            {
                m_bar_day.value = mActivityModel.countSignDay*1f/max;
                break;
            }
        }

        m_list_grid_count.repositionNow = true;
    }

    private void onItemCountClick(GameObject go)
    {
        SignCountVO vo = go.GetComponent<SignCountItem>().vo;
        if(vo != null)
        {
            Common.ui.OpenPopUpWindow("UI/Activity/CountRewardInfoPop",vo,true);
        }
    }

    private void onGetSginRmbRewardSucc(int day)
    {
        mActivityModel.DoGetSignCountInfoAsk();  
        setBtn();
        // Only the item for the signed day is refreshed; if no item exists for that day, the
        // refresh is skipped.
        if(mDailyDic.ContainsKey(day))
        {
            mDailyDic[day].vo = mActivityModel.dailySignDic[day];    
        }
        Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("m_get_daily_sign_rmb_succ",day));  
    }

    private void onGetSginRewardSucc(int day)
    {
        mActivityModel.DoGetSignCountInfoAsk();
        setBtn();     
        if(mDailyDic.ContainsKey(day))
        {
            mDailyDic[day].vo = mActivityModel.dailySignDic[day];    
        }   
        Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("m_get_daily_sign_succ",day));
    }

    private void onUpdateList()
    {
        mActivityModel.DoGetSignCountInfoAsk();
        // The map is cleared and the grid's children destroyed before rebuilding, so no stale
        // items or handlers remain.
        mDailyDic.Clear();
        MyTools.DestroyChildren(m_list_grid.gameObject);
        m_scroll_view.ResetPos();
        foreach(int key in mActivityModel.dailySignDic.Keys)
        {
            DailySginItem item = Common.res.AddChildLocal(m_list_grid.gameObject,"UI/Activity/DailySginItem").GetComponent<DailySginItem>();
            item.vo = mActivityModel.dailySignDic[key];
            mDailyDic[key] = item;
            UIEventListener.Get(item.gameObject).onClick = onInfoClick;
        }
        m_list_grid.repositionNow = true;
        // curScrollDay becomes a row count by dividing by items per row and rounding up, e.g. day
        // 12 with 7 per row gives 2. With cellHeight 100 that is 200, and a clip region 180 high
        // gives an offset of 200 + 10 - 180 = 30. If the rows already fit the clip height, no
        // scroll happens.
        int cur = Mathf.CeilToInt((mActivityModel.curScrollDay*1f)/m_list_grid.maxPerLine);
        float dis = m_list_grid.cellHeight*cur;
        if(dis > m_scroll_view.GetComponent<UIPanel>().finalClipRegion.w)
        {
            Vector3 move = new Vector3(0,dis + 10 - m_scroll_view.GetComponent<UIPanel>().finalClipRegion.w,0);
            SpringPanel.Begin(m_scroll_view.gameObject,move,8);
        }
        setBtn();
        m_txt_title.text = Lang.Get("m_month_reward_tip",mActivityModel.signMonth);
    }

    private void onInfoClick(GameObject go)
    {
        DailySignVO vo = go.GetComponent<DailySginItem>().vo;
        if(vo != null)
        {
            Common.ui.OpenPopUpWindow("UI/Activity/RewardInfoPop",vo.local.reward,true);
        }
    }

    private void doBuqian()
    {
        // The balance is checked locally first. The confirmation appears only when there is enough
        // rmb, and only a result of 1 from it sends the retroactive request.
        if(mInfoModel.selfRoleVO.rmb < mActivityModel.signByRmbCost)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("rmb_less_tip"));
        }
        else
        {
            Alert.ShowAlert(callBuqianBack, Lang.Get("m_rmb_buqian_tip",mActivityModel.signByRmbCost), false, false, true);
        }

    }

    void callBuqianBack(int isOk)
    {
        if(isOk == 1)
        {
            mActivityModel.DoRetroactiveSignAsk();
        }
    }
    private void setBtn()
    {
        if(mActivityModel.canGetDailyReward)
        {
            m_btn_sign.GetComponentInChildren<UILabel>().text = Lang.Get("m_sign_tip");
        }else
        {
            m_btn_sign.GetComponentInChildren<UILabel>().text = Lang.Get("m_close_tip");
        }
        // The paid button is enabled only while sginRmbCount is above zero; the cost label is
        // refreshed on every call.
        if(mActivityModel.sginRmbCount > 0)
        {
            m_btn_sign_rmb.GetComponent<UIButton>().isEnabled = true;
        }else
        {
            m_btn_sign_rmb.GetComponent<UIButton>().isEnabled = false;
        }
        m_txt_cost.text = mActivityModel.signByRmbCost.ToString();
    }

    public override void OnShow(object data = null)
    {
        // The back button is hidden when isLvSign is true, and the paid button's visibility
        // follows Common.isShowSignByRmb.
        m_btn_back.SetActive(!mActivityModel.isLvSign);
        m_btn_sign_rmb.SetActive(Common.isShowSignByRmb);
        mSignCountDic.Clear();
        mDailyDic.Clear();
        onUpdateList();
    }

    public override void OnHide()
    {
        // Both maps are cleared and both grids emptied so they hold no references to destroyed
        // items. The next OnShow rebuilds from scratch.
        mSignCountDic.Clear();
        mDailyDic.Clear();
        MyTools.DestroyChildren(m_list_grid.gameObject);
        MyTools.DestroyChildren(m_list_grid_count.gameObject);
        m_scroll_view.ResetPos();
    }
}
