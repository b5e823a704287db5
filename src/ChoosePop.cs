/*
 * Container popup with two tabs, head and kuang, each tied to a sub-window instantiated under
 * m_win_layer. OnShow takes an optional EChangeTab to preselect, then initTab rebuilds everything.
 * Old sub-windows get OnHide and are destroyed, one tab item is created per tab, and each item
 * receives its window through setActivateWin. Any of the three change-success notifications, or
 * either close button, closes the popup by its winName.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class ChoosePop : GWindow, INoticeResponder
{
    public GameObject m_btn_close;
    public GameObject m_win_layer;
    public UIGrid m_grid_tab;
    public GameObject m_btn_top_close;


    private InfoModel mInfoModel;

    /// <summary>
    /// All three success notifications are handled the same way, by closing this popup.
    /// </summary>
    private IList<string> _noticeList = new string[] { "mv_diy_head_change_succ","mv_change_tou_huan_succ","mv_cos_diy_head_change_succ" };
    private EChangeTab selectTabDef;
    private List<GWindow> listContentWin = new List<GWindow>();

    private void Awake()
    {
        mInfoModel = (Common.facade.RetrieveModel("InfoModel") as InfoModel);
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_top_close).onClick = onCloseClick;
    }

    private void onCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    public System.Collections.Generic.IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(Game.FrameWork.Interfaces.INotification note)
    {
        switch (note.Type)
        {
            case "mv_diy_head_change_succ":
            case "mv_change_tou_huan_succ":
            case "mv_cos_diy_head_change_succ":
                Common.ui.ClosePopUpWinByName(this.winName);
                break;
        }
    }


    public override void OnShow(object data = null)
    {
        if (data != null)
        {
            // A null data keeps the previous selection; the unboxing cast requires an EChangeTab
            // value.
            this.selectTabDef = (EChangeTab)data;
        }
        initTab();
      
    }

    private void initTab()
    {
        clearSubWin();
        MyTools.DestroyChildren(m_grid_tab.gameObject);
        EChangeTab[] tabs = new EChangeTab[] { EChangeTab.head, EChangeTab.kuang };
        for (int i = 0; i < tabs.Length; i++)
        {
            ChangeTabItem item = Common.res.AddChildLocal(m_grid_tab.gameObject, "UI/Info/ChangeTabItem").GetComponent<ChangeTabItem>();
            item.change_tab = tabs[i];
            GameObject win = null;
            switch (tabs[i])
            {
                case EChangeTab.head:
                    win = Common.res.popWinAddChildLocal(m_win_layer, "UI/Info/ChooseHeadPop");
                    break;
                case EChangeTab.kuang:
                    win = Common.res.popWinAddChildLocal(m_win_layer, "UI/Info/ChoosekuangPop");
                    break;
            }
            // Only windows that loaded are tracked in listContentWin, so clearSubWin calls OnHide
            // only on those.
            if(win != null)
            {
                this.listContentWin.Add(win.GetComponent<GWindow>());
                item.setActivateWin(win);
            }
          
            if (item.change_tab == selectTabDef)
            {
                item.setSelectTab();
            }
        }
        m_grid_tab.repositionNow = true;
    }

    private void clearSubWin()
    {
        for(int i=0;i<listContentWin.Count;i++){
            // OnHide runs on each sub-window before the layer's children are destroyed, letting
            // each one unregister notifications and clear its list first.
            listContentWin[i].OnHide();
        }
        listContentWin.Clear();
        MyTools.DestroyChildren(this.m_win_layer);
    }

    public override void OnHide()
    {
        clearSubWin();
        MyTools.DestroyChildren(m_grid_tab.gameObject);
    }

  
}
