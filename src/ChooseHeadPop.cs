/*
 * Tabbed sub-window that lists either system heads or DIY heads in one recycled scroll view.
 * OnShow registers for notifications and builds the two tabs. The sys tab sends a request through
 * InfoModel, and its list is built only when the reply notification arrives; the diy tab is built
 * at once from the model's diyHeadList. Each list sets the looper's prefab, adds VOs, starts the
 * loop and then binds click handlers onto the looper's elements. OnHide unregisters, resets the
 * tab to sys and destroys both list and tab children.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class ChooseHeadPop : GWindow,INoticeResponder
{
    public UIScrollViewLooper m_looper_view;
    public UIGrid m_grid_tab;

    private InfoModel mInfoModel;

    /// <summary>
    /// The one notification handled here; receiving it rebuilds the sys list through updatePicList.
    /// </summary>
    private IList<string> _noticeList = new string[]{"mv_get_replace_photo_wall_succ"};
    /// <summary>
    /// Reset to sys in OnHide, so every later showing starts on the sys tab.
    /// </summary>
    private EChangeHeadTab selectTabDef;

    private void Awake()
    {
        mInfoModel = (Common.facade.RetrieveModel("InfoModel") as InfoModel);
    }

    public System.Collections.Generic.IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(Game.FrameWork.Interfaces.INotification note)
    {
        switch (note.Type)
        {
            case "mv_get_replace_photo_wall_succ":
                updatePicList();
                break;
        }
    }


    public override void OnShow(object data = null)
    {
        Common.facade.RegisterResponder(this);
        initTab();
       
    }

    private void initTab()
    {
        // Old tab items are destroyed before new ones are added, so repeated OnShow calls do not
        // stack extra tabs.
        MyTools.DestroyChildren(m_grid_tab.gameObject);
        EChangeHeadTab[] tabs = new EChangeHeadTab[] { EChangeHeadTab.sys, EChangeHeadTab.diy };
        for (int i = 0; i < tabs.Length; i++)
        {
            ChangeHeadTabItem item = Common.res.AddChildLocal(m_grid_tab.gameObject, "UI/Info/ChangeHeadTabItem").GetComponent<ChangeHeadTabItem>();
            item.change_head_tab = tabs[i];
            if (item.change_head_tab == selectTabDef)
            {
                item.setSelectTab();
            }
            UIEventListener.Get(item.gameObject).onClick = onTabClick;
        }
        // Asks the grid to lay out the new children, then loads content for whichever tab is
        // current.
        m_grid_tab.repositionNow = true;
        selectTab();
    }

    private void onTabClick(GameObject go)
    {
        ChangeHeadTabItem tab = go.GetComponent<ChangeHeadTabItem>();
        // Clicking the tab that is already active does nothing, so no extra request or rebuild is
        // made.
        if (tab.change_head_tab != selectTabDef)
        {
            selectTabDef = tab.change_head_tab;
            selectTab();
        }
    }

    private void selectTab()
    {
        if (selectTabDef == EChangeHeadTab.sys)
        {
            mInfoModel.DoGetReplacePhotoWallAsk();
        }
        else
        {
            updateDiyList();
        }
    }

    private void updateDiyList()
    {
        m_looper_view.Clear();
        m_looper_view.elementPrefabName = "UI/Info/ChooseDiyHeadItem";
        for (int i = 0; i < mInfoModel.diyHeadList.Count; i++)
        {
            DiyChangeHeadVO vo = mInfoModel.diyHeadList[i];
            // A DIY entry is selected only when its fileId equals the role's diyHeadId and that id
            // is non-empty; an empty diyHeadId leaves every entry unselected.
            if (vo.fileId == mInfoModel.selfRoleVO.diyHeadId && mInfoModel.selfRoleVO.diyHeadId!=string.Empty)
            {
                vo.isSelect = true;
            }
            else
            {
                vo.isSelect = false;
            }
            m_looper_view.AddElementVO(vo);
        }
        m_looper_view.StartLoop();
        // Handlers are bound on elementsList after StartLoop, and each element resolves its VO
        // only at click time through its vo property.
        for (int i = 0; i < m_looper_view.elementsList.Count; i++)
        {
            ChooseDiyHeadItem item = m_looper_view.elementsList[i].GetComponent<ChooseDiyHeadItem>();
            UIEventListener.Get(item.gameObject).onClick = onCHooseDIYClick;
        }
    }

    private void onCHooseDIYClick(GameObject go)
    {
        ChooseDiyHeadItem item = go.GetComponent<ChooseDiyHeadItem>();
        DiyChangeHeadVO vo = item.vo as DiyChangeHeadVO;
        // The VO is marked selected before the request, so further clicks on the same entry send
        // nothing more; the cells are not redrawn here.
        if (vo != null && !vo.isSelect)
        {
            vo.isSelect = true;
            mInfoModel.DoChangeCosDiyPicIdAsk(vo.fileId);
        }
    }

    private void updatePicList()
    {
        m_looper_view.Clear();
        m_looper_view.elementPrefabName = "UI/Info/ChooseHeadItem";
        for (int i = 0; i < mInfoModel.selfRoleVO.headAvatarList.Count; i++)
        {
            AvatarVO avatar = mInfoModel.selfRoleVO.headAvatarList[i];
            // Only avatars with isGetBase set and a local star from 1 up to maxGetStar get a cell;
            // for example, star 3 with maxGetStar 2 is skipped, and so is star 0.
            if (avatar.isGetBase && avatar.local.star <= avatar.maxGetStar && avatar.local.star > 0)
            {
                HeadVO vo = new HeadVO();
                vo.pidId = avatar.local.picId;
                vo.id = avatar.id;
                // A system head is selected only while diyHeadId is empty, the opposite of the DIY
                // rule, so the two lists never both mark a selection for the same role state.
                if (vo.pidId == mInfoModel.selfRoleVO.headId && mInfoModel.selfRoleVO.diyHeadId==string.Empty)
                {
                    vo.isSelect = true;
                }
                else
                {
                    vo.isSelect = false;
                }
                m_looper_view.AddElementVO(vo);
            }
        }
        m_looper_view.StartLoop();
        for (int i = 0; i < m_looper_view.elementsList.Count; i++)
        {
            ChooseHeadItem item = m_looper_view.elementsList[i].GetComponent<ChooseHeadItem>();
            UIEventListener.Get(item.gameObject).onClick = onCHooseClick;
        }
    }

    private void onCHooseClick(GameObject go)
    {
        ChooseHeadItem item = go.GetComponent<ChooseHeadItem>();
        HeadVO vo = item.vo as HeadVO;
        if (vo != null && !vo.isSelect)
        {
            vo.isSelect = true;
            mInfoModel.DoChangeDiyPicIdAsk(vo.pidId);
        }
    }


    public override void OnHide()
    {
        Common.facade.RemoveResponder(this);
        selectTabDef = EChangeHeadTab.sys;
        m_looper_view.Clear();
        MyTools.DestroyChildren(m_grid_tab.gameObject);
    }

   

}
