/*
 * Shows the player's share rewards and personal link, and lets them copy that link. When the
 * window is shown it registers for notifications, shows or hides the share button, fills the rmb
 * info label and asks StoreModel for share data. The "mv_get_share_succ" reply carries a Hashtable
 * whose values fill the four count and URL labels. The copy button reads the URL label, so it has
 * something to copy only after that reply has arrived.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using Game.FrameWork.Interfaces;

public class FreeZuanPopWinMediator : GWindow ,INoticeResponder{
    
    
    public UILabel m_txt_all_get;
    public UILabel m_txt_day_get;
    public UILabel m_txt_click_get;
    public UILabel m_txt_url;
    public UILabel m_txt_rmb_info;
    
    public GameObject m_btn_copy;
    public GameObject m_btn_share;
    
    StoreModel mStoreModel;
    InfoModel mInfoModel;
    
    /// <summary>
    /// Notices this window receives once OnShow registers it. NotifyHandler handles only the one
    /// listed here.
    /// </summary>
    IList<string> _noticeList = new List<string>()
	{
		"mv_get_share_succ",
	};
    
    void Awake(){
        mStoreModel = Common.facade.RetrieveModel("StoreModel") as StoreModel;
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        
        UIEventListener.Get(m_btn_copy).onClick = onCopyClick;
        UIEventListener.Get(m_btn_share).onClick = onShareClick;
    }
    
    void onShareClick(GameObject go){
        string link = Common.webSite;
        string mytxt = StaticDataModel.mStaticShareDescDic[5];
        
        if(m_txt_url.text != string.Empty){
            link = m_txt_url.text;
        }
    }
    
    void onCopyClick(GameObject go){
        string link = m_txt_url.text;
        // The URL label stays empty until updateEmbPanel has run, so a copy before the share reply
        // shows the "my_uri_less" tip instead of copying.
        if(link == string.Empty){
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("my_uri_less"));
        }else{
            MyTools.copyTextTo(link);
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("copy_succ_tip"));
        }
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
		case "mv_get_share_succ":
			onGetShareSucc(note.Body);
            break;
       
		default:
			break;
		}
	}
    #endregion
	public override void OnShow(object data = null){
        Common.facade.RegisterResponder(this);
        // The share button is visible only while Common.isOpenShare is true.
        m_btn_share.SetActive(Common.isOpenShare);
        updateInfo();
	}
	
	public override void OnHide(){
        // Unregistering here stops share replies from writing to labels while the window is
        // hidden.
        Common.facade.RemoveResponder(this);
	}
    
    void updateInfo(){
        m_txt_rmb_info.text = StaticDataModel.staticRmbInfo;
        // The counts and URL are not set here; they arrive through the "mv_get_share_succ" notice.
        mStoreModel.DoGetShareAsk();
    }
    
    void onGetShareSucc(object data){
        updateEmbPanel(data);
    }
    
    void updateEmbPanel(object data){
        // The body must be a Hashtable with all four keys. A missing key gives null, and the
        // ToString call then throws NullReferenceException.
        Hashtable dataDic = data as Hashtable;
        m_txt_all_get.text = dataDic["invitation"].ToString();
        m_txt_day_get.text = dataDic["dailyShare"].ToString();
        m_txt_click_get.text = dataDic["sumShare"].ToString();
        m_txt_url.text = dataDic["myUri"].ToString();
    }
    
}
