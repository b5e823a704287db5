/*
 * Popup that shows the rewards of one sign-count entry passed to OnShow, with a button to claim
 * them. OnShow fills the grid with RewardItem rows and sets the button and labels from the entry's
 * state and day. The claim button sends the entry's day to ActivityModel, and the success
 * notification closes the popup. Tapping a reward opens its detail popup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class CountRewardInfoPop : GWindow, INoticeResponder
{
    private SignCountVO mvo;
    public GameObject m_s_close;
    public GameObject m_btn_get;
    public UILabel m_txt_get;
    public UILabel m_txt_title;
    public UIScrollView m_scroll_view;
    public UIGrid m_grid_list;
    private ActivityModel mActivityModel;

    private IList<string> _noticeList = new string[] {
         "mv_get_sign_count_reward_succ"
    };

    private void Awake()
    {
        mActivityModel = Common.facade.RetrieveModel("ActivityModel") as ActivityModel;
        UIEventListener.Get(m_s_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_get).onClick = onGetClick;
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "mv_get_sign_count_reward_succ":
                Common.ui.ClosePopUpWinByName(winName);
                break;
 
        }
    }

    private void onCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    private void onGetClick(GameObject go)
    {
        if (mvo != null)
        {
            // Nothing is sent until OnShow has stored an entry; OnHide clears it again.
            mActivityModel.DoGetSignCountRewardAsk(mvo.day);
        } 
    }

    public override void OnShow(object data = null)
    {
        if (data != null)
        {
            // data is expected to be a SignCountVO, since the loop below reads its local reward
            // list.
            mvo = data as SignCountVO;
            m_scroll_view.ResetPos();
            MyTools.DestroyChildren(m_grid_list.gameObject);
            for (int i = 0; i < mvo.local.rewards.Count; i++)
            {
                RewardItem item = Common.res.AddChildLocal(m_grid_list.gameObject, "UI/Activity/RewardItem").GetComponent<RewardItem>();
                item.vo = mvo.local.rewards[i];
                // Lets a drag that starts on an item scroll the list.
                item.gameObject.AddComponent<UIDragScrollView>();
                UIEventListener.Get(item.gameObject).onClick = onRewardClick;
            }
            m_grid_list.repositionNow = true;
            // Only state 0 can be claimed; state 1 shows the already-claimed label, and any other
            // state shows the claim label on a disabled button.
            m_btn_get.GetComponent<UIButton>().isEnabled = mvo.state == 0;
            if (mvo.state == 1)
            {
                m_txt_get.text = Lang.Get("m_state_ylq_tip");
            }
            else
            {
                m_txt_get.text = Lang.Get("m_state_lq_tip");
            }
            // A day of -1 selects the title without a day number; other entries put local.day into
            // the title.
            if (mvo.day == -1)
            {
                m_txt_title.text = Lang.Get("m_ljqd_title_tip_2");
            }
            else {
                m_txt_title.text = Lang.Get("m_ljqd_title_tip_1", mvo.local.day);
            }
           
        }
    }

    private void onRewardClick(GameObject go)
    {
        RewardDropVO vo = go.GetComponent<RewardItem>().vo;
        if (vo != null)
        {
            Common.ui.OpenPopUpWindow("UI/Activity/RewardInfoPop", vo, true);
        }
    }

    public override void OnHide()
    {
        mvo = null;
        m_scroll_view.ResetPos();
        MyTools.DestroyChildren(m_grid_list.gameObject);
    }
}
