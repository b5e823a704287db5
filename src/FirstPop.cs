/*
 * Shows the first-pay rewards in a pop-up list. OnShow only sends the first-pay reward ask to
 * ActivityModel. The list is built later, when the MV_GET_FRIST_REWARD_SUCC notice reaches
 * NotifyHandler and showRewards reads mActivityModel.firstRewards. Each reward row opens a detail
 * pop for its vo. OnHide and each new reply clear the grid before anything else.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

/// <summary>
/// First-pay pop: asks the server for the first-pay rewards and lists them.
/// </summary>
public class FirstPop : GWindow, INoticeResponder
{
    public GameObject m_s_close;
    public UIScrollView m_scroll_view;
    public UIGrid m_grid_list;
    private ActivityModel mActivityModel;

    /// <summary>
    /// The first-pay reply is the only notice this pop handles.
    /// </summary>
    private IList<string> _noticeList = new string[] {
        ActivityNote.MV_GET_FRIST_REWARD_SUCC
    };

    private void Awake()
    {
        mActivityModel = Common.facade.RetrieveModel("ActivityModel") as ActivityModel;
        UIEventListener.Get(m_s_close).onClick = onCloseClick;
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case ActivityNote.MV_GET_FRIST_REWARD_SUCC:
                showRewards();
                break;
        }
    }

    private void onCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    public override void OnShow(object data = null)
    {
        // Nothing is drawn here; the rows appear only after the server's reply notice comes back.
        mActivityModel.DoGetFristRewardAsk();
    }

    private void showRewards()
    {
        // Both the scroll reset and the clear run on every reply, so a repeated reply rebuilds the
        // list from the top instead of adding rows.
        m_scroll_view.ResetPos();
        MyTools.DestroyChildren(m_grid_list.gameObject);
        for (int i = 0; i < mActivityModel.firstRewards.Count; i++)
        {
            RewardItem item = Common.res.AddChildLocal(m_grid_list.gameObject, "UI/Activity/RewardItem").GetComponent<RewardItem>();
            item.vo = mActivityModel.firstRewards[i];
            // Lets a drag that starts on a reward row move the scroll view rather than stopping at
            // the row.
            item.gameObject.AddComponent<UIDragScrollView>();
            UIEventListener.Get(item.gameObject).onClick = onRewardClick;
        }
        m_grid_list.repositionNow = true;
    }

    private void onRewardClick(GameObject go)
    {
        Common.ui.OpenPopUpWindow("UI/Activity/RewardInfoPop", go.GetComponent<RewardItem>().vo, true);
    }

    public override void OnHide()
    {
        m_scroll_view.ResetPos();
        MyTools.DestroyChildren(m_grid_list.gameObject);
    }
}
