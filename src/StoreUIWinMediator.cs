/*
 * Store shell window. On show it rebuilds one tab per store type, adding the free tab only when
 * Common.isOpenFree is set, and spawns each tab's content window under m_win_panel. Each content
 * window is attached to its tab, and the tab matching selectTabDef is selected, with its title
 * broadcast through "vv_uichange_succ". The pay button requests the product list, and the
 * "mv_prodution_list_succ" reply buys the first product. OnHide calls OnHide on every content
 * window before destroying them.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using Game.FrameWork.Interfaces;

public class StoreUIWinMediator : GWindow ,INoticeResponder{
    
    public GameObject m_btn_back;
    public GameObject m_btn_pay;
    public UIGrid m_tab_grid;
    public GameObject m_win_panel;
    
    /// <summary>
    /// Content windows from the last initTab. clearSubWin calls OnHide on them so they unregister
    /// their own responders before being destroyed.
    /// </summary>
    List<GWindow> listContentWin = new List<GWindow>();
    
    
    StoreModel mStoreModel;
    InfoModel mInfoModel;
    PaymentModel mPaymentModel;
    
    /// <summary>
    /// Tab to preselect. Reset to role on hide; before the first show it holds the enum's default
    /// value.
    /// </summary>
    private EStoreType selectTabDef;
    
    IList<string> _noticeList = new List<string>()
	{
		"mv_prodution_list_succ",
	};
	
	string cur_title = string.Empty;
	
    void Awake(){
        mStoreModel = Common.facade.RetrieveModel("StoreModel") as StoreModel;
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        mPaymentModel = Common.facade.RetrieveModel(PaymentModel.NAME) as PaymentModel;
        
        UIEventListener.Get(m_btn_back).onClick = onBackClick;
        UIEventListener.Get(m_btn_pay).onClick = onPayClick;
    }
    
    void onPayClick(GameObject go){
        mPaymentModel.DoProdutionListAsk();
    }
    
    void onBackClick(GameObject go){
        Common.ui.SwitchWin("UI/Main/MainUIWin");
    }
    
    #region INoticeResponder implementation
	public IList<string> NotificationList ()
	{
		return _noticeList;
	}

	public void NotifyHandler (INotification note)
	{
        switch (note.Type)
		{
		case "mv_prodution_list_succ":
			// The server's first product, by the id of the open store (the WP store unless iOS).
			if(mPaymentModel.proList.Count > 0){
				ProductionVO vo = mPaymentModel.proList[0];
				mPaymentModel.DoPurchaseProductAsk(Common.isOpenIOSIAP ? vo.appleId : vo.wpId);
			}
			break;
		default:
			break;
		}
	}
	#endregion
    
    void onRoleSucc(int roleId){
        mInfoModel.DoRefreshCharacterAsk();
    }
    
	
    public override void OnShow(object data = null){
        if(data != null){
			// data must be a boxed int naming an EStoreType. With null, the previous selection is
			// kept.
			selectTabDef = (EStoreType)((int)data);
        }
        initTab();

        // The pay button is shown only if at least one of the Android, iOS or WP payment flags is
        // set.
        if( !Common.isOpenAndroidPay && !Common.isOpenIOSIAP && !Common.isOpenWPIAP){
            m_btn_pay.SetActive(false);
        }else{
            m_btn_pay.SetActive(true);
        }
        
    }
    
    public override void OnHide(){
        selectTabDef = EStoreType.role;
        clearSubWin();
        cur_title = string.Empty;
        // Broadcasts the now-empty title so listeners clear it.
        settitle();
        MyTools.DestroyChildren(m_tab_grid.gameObject);
    }
    
    void clearSubWin(){
        for(int i=0;i<listContentWin.Count;i++){
            listContentWin[i].OnHide();
        }
        listContentWin.Clear();
        MyTools.DestroyChildren(m_win_panel);
    }
    
    void initTab(){
        // Old tabs are destroyed first, so repeated shows do not stack duplicate buttons.
        MyTools.DestroyChildren(m_tab_grid.gameObject);
		EStoreType[] tabstatus;
        if(!Common.isOpenFree){
			tabstatus = new EStoreType[]{EStoreType.role,EStoreType.dj};
        }else{
			tabstatus = new EStoreType[]{EStoreType.role,EStoreType.dj,EStoreType.free};
        }
        for(int i=0;i<tabstatus.Length;i++){
            StoreTabItem item = Common.res.AddChildLocal(m_tab_grid.gameObject,"UI/Store/StoreTabItem").GetComponent<StoreTabItem>();
            item.info_type = tabstatus[i];
            GameObject content_win = null;
            switch(tabstatus[i]){
            case EStoreType.role:
                content_win = Common.res.AddChildLocal(m_win_panel,"UI/Store/StoreRoleWin");
                break;
            case EStoreType.dj:
                content_win = Common.res.AddChildLocal(m_win_panel,"UI/Store/StoreDjWin");
                break;
            case EStoreType.free:
                content_win = Common.res.AddChildLocal(m_win_panel,"UI/Store/FreeZuanPopWin");
                break;
            default:
                content_win = null;
                break;
            }
            if(content_win != null){
                listContentWin.Add(content_win.GetComponent<GWindow>());
                item.setActivateWin(content_win);
            }
            // Only the tab whose type matches selectTabDef is selected, and its title is sent out.
            if(item.info_type == selectTabDef){
                item.setSelectTab();
                cur_title = item.cur_title;
                settitle();
            }
            UIEventListener.Get(item.gameObject).onClick = onTabItemClick;
        }
        m_tab_grid.repositionNow = true;
    }
    
    void onTabItemClick(GameObject go){
        StoreTabItem item = go.GetComponent<StoreTabItem>();
        // Clicking the tab that is already selected sends no title again. This handler only tracks
        // the selection and the title.
        if(item.info_type != selectTabDef){
            selectTabDef = item.info_type;
            cur_title = item.cur_title;
            settitle();
        }
    }
    
    void settitle(){
        // Other windows receive the title as the notification body.
        Common.facade.SendNotification("vv_uichange_succ",cur_title);
    }
}
