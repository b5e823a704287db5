/*
 * Lists who sent flowers to the selected role. OnShow registers for notices and asks InfoModel for
 * the sender list when a role is selected. On 'mv_get_flower_from_succ' the grid is rebuilt with
 * one SendFromItem per entry in flowerInfoList. Clicking a row reopens the social window on that
 * sender's role.
 */
using System;
using System.Collections;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;
using UnityEngine;

public class SendFromPop : GWindow, INoticeResponder
{
    public UIScrollView m_scroll_view;
    public UIGrid       m_grid_list;

    private InfoModel mInfoModel;

    IList<string> _noticeList = new List<string>{
        "mv_get_flower_from_succ"
    };

    void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "mv_get_flower_from_succ":
                onupdateList();
                break;
            default :
                break;
            
        }
    }

    //界面更新列表
    void onupdateList()
    {
        // Resets the scroll and destroys old rows before rebuilding, so repeated replies don't
        // stack rows. repositionNow lays out the grid on its next update.
        m_scroll_view.ResetPos();

        MyTools.DestroyChildren(m_grid_list.gameObject);
        for (int i = 0; i < mInfoModel.flowerInfoList.Count; i++)
        {
            SendFromItem mTip = Common.res.AddChildLocal(m_grid_list.gameObject, "UI/Social/SendFromItem").GetComponent<SendFromItem>();
            mTip.vo = mInfoModel.flowerInfoList[i];

            UIEventListener.Get(mTip.gameObject).onClick = onViewRoleInfoClick;
        }

        m_grid_list.repositionNow = true;
    }

    /// <summary>
    /// Closes the social window, then reopens it with a Hashtable holding the clicked sender's
    /// roleId.
    /// </summary>
    void onViewRoleInfoClick(GameObject go)
    {
        FlowerInfoVO list = go.GetComponent<SendFromItem>().vo;
        if (list != null)
        {
            Hashtable ht = new Hashtable();
            ht["roleId"] = list.roleId;

            Common.ui.ClosePopUpWinByName("UI/Social/SocialUIWin");

            Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", ht);

        }
    }

    public override void OnShow(object data = null)
    {
        Common.facade.RegisterResponder(this);
        // No request is sent when no role is selected (roleId 0 or less), which leaves the grid
        // empty.
        if (mInfoModel.roleInfoVOSelect.roleId > 0)
        {
            mInfoModel.DoGetFlowerFromAsk(mInfoModel.roleInfoVOSelect.roleId);
        }

    }

    /// <summary>
    /// Removes the responder and clears the rows, so a later show starts with an empty grid.
    /// </summary>
    public override void OnHide()
    {
        Common.facade.RemoveResponder(this);

        m_scroll_view.ResetPos();

        MyTools.DestroyChildren(m_grid_list.gameObject);
    }
}
