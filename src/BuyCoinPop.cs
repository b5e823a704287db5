/*
 * Shows the coin packages from the static buy-coin table as rows of CoinItem and runs the purchase
 * of one. A buy click checks the player's rmb against the package price. It then offers the
 * payment flow, shows a shortage tip, or asks for confirmation, and confirming sends the buy
 * request through ActivityModel. isBuying blocks further buy clicks until a success or failure
 * notification arrives. vo carries the chosen package from the click to the confirmation callback.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class BuyCoinPop : GWindow, INoticeResponder
{
    public GameObject m_btn_close;
    public GameObject m_btn_top_close;
    public UIGrid m_grid_list;
    public UIScrollView m_scroll_view;

    private ActivityModel mActivityModel;
    private InfoModel mInfoModel;
    private bool isBuying;
    /// <summary>
    /// Package picked by the last buy click; callRoleRmb reads it once the player confirms, and
    /// OnHide clears it.
    /// </summary>
    private CoinVO vo;

    /// <summary>
    /// Notification types NotifyHandler reacts to; each of them ends the pending purchase.
    /// </summary>
    private IList<string> _noticeList = new string[] {
         "mv_buy_coin_succ",
         "mv_buy_coin_fail",
    };

    private void Awake()
    {
        mActivityModel = Common.facade.RetrieveModel("ActivityModel") as ActivityModel;
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_top_close).onClick = onCloseClick;
    }

    private void onCloseClick(GameObject go)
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
            case "mv_buy_coin_succ":
                onBuyCoinSucc();
                break;
            case "mv_buy_coin_fail":
                isBuying = false;
                break;
        }
    }

    private void onBuyCoinSucc()
    {
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_buy_coin_succ"));
        isBuying = false;
    }

    public override void OnShow(object data = null)
    {
        isBuying = false;
        m_scroll_view.ResetPos();
        MyTools.DestroyChildren(m_grid_list.gameObject);
        initList();
    }

    public override void OnHide()
    {
        vo = null;
        isBuying = false;
        m_scroll_view.ResetPos();
        MyTools.DestroyChildren(m_grid_list.gameObject);
    }

    private void initList()
    {
        List<CoinVO> mlist = new List<CoinVO>();
        // Rows follow the enumeration order of the static dictionary's values, and each entry is
        // turned into a CoinVO by its id.
        foreach (BuyCoinStaticVO vo in StaticDataModel.mStaticBuyCoinDic.Values)
        {
            mlist.Add(CoinVO.Parse(vo.id));
        }
        MyTools.DestroyChildren(m_grid_list.gameObject);
        for (int i = 0; i < mlist.Count; i++)
        {
            CoinItem mitem = Common.res.AddChildLocal(m_grid_list.gameObject, "UI/Activity/CoinItem").GetComponent<CoinItem>();
            mitem.vo = mlist[i];
            // Every row's button shares one handler, which finds its package through the button's
            // parent.
            UIEventListener.Get(mitem.m_btn_buy).onClick = onBuyByIdClick;
        }
        // Asks UIGrid to lay out the new children on its next update rather than at once.
        m_grid_list.repositionNow = true;
    }

    private void onBuyByIdClick(GameObject go)
    {
        if (isBuying)
        {
            return;
        }
        // The buy button must be a direct child of the CoinItem object for this lookup to find the
        // row.
        vo = go.transform.parent.GetComponent<CoinItem>().vo;
        if (vo != null)
        {
            if (mInfoModel.selfRoleVO.rmb < vo.local.rmbNum)
            {
                // If the player is short and any payment platform is open, the alert offers a jump
                // to payment; otherwise only a tip is shown.
                if (Common.isOpenAndroidPay || Common.isOpenIOSIAP || Common.isOpenWPIAP)
                {
                    Alert.ShowAlert(callPayBack, Lang.Get("rmb_less_tip") + "," + Lang.Get("go_buy_pay_tip"), false, false, true);
                }
                else
                {
                    Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("rmb_less_tip"));
                }
                
                return;
            }
            Alert.ShowAlert(callRoleRmb, Lang.Get("m_coin_cost_tip", vo.local.rmbNum, vo.local.coinNum), false, false, true);
        }
    }

    private void callPayBack(int isOk)
    {
        // An answer of 1 means the player accepted the alert.
        if (isOk == 1)
        {
            Common.ui.ClosePopUpWinByName(winName);
        }
    }

    private void callRoleRmb(int isOk)
    {
        if (isOk == 1)
        {
            mActivityModel.DoBuyCoinAsk(vo.id);
            // Later buy clicks return early until mv_buy_coin_succ or mv_buy_coin_fail clears this
            // flag.
            isBuying = true;
        }
    }
}
