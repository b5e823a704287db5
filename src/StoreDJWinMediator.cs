/*
 * Item store page. OnShow builds one StoreDJItem per static shop entry, selects the first and
 * registers for notices. Selecting an item fills the detail panel: name, owned count taken from
 * selfRoleVO by item type, cost sprite and total cost. The plus and minus buttons change the
 * purchase quantity, and buying sends the chosen id and quantity to StoreModel. A buy success
 * resets the quantity and refreshes the panel. A role info refresh updates the owned counts.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using Game.FrameWork.Interfaces;

public class StoreDJWinMediator : GWindow ,INoticeResponder{
    
    public UILabel m_txt_dj_name;
    public UILabel m_txt_dj_choose_num;
    public UILabel m_txt_dj_cost;
    public UILabel m_txt_dj_num;
    public UISprite m_s_dj_icon;
    public UISprite m_s_dj_costtype;
    public GameObject m_btn_buy_dj;
    public GameObject m_btn_buy_dj_jia;
    public GameObject m_btn_buy_dj_jian;
    
    public UIScrollView m_scroll_view_dj;
    public UIGrid m_list_grid_dj;
    
    StoreModel mStoreModel;
    InfoModel mInfoModel;
    
    /// <summary>
    /// Maps item id to its spawned list entry so setDjInfo can move the highlight. It is cleared
    /// and refilled on each list rebuild.
    /// </summary>
    Dictionary<int,StoreDJItem> djItemDic = new Dictionary<int,StoreDJItem>();
    
    StoreDJVO mSelectDJVO;
    /// <summary>
    /// Purchase quantity. The minus button never takes it below 1, and it goes back to 1 on
    /// selection change, purchase success and hide.
    /// </summary>
    int choosenum = 1;
    
    
    IList<string> _noticeList = new List<string>()
	{
		"mv_buy_item_shop_succ",
        "mv_refresh_role_info_succ",
	};
    
    void Awake(){
        mStoreModel = Common.facade.RetrieveModel("StoreModel") as StoreModel;
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        
        UIEventListener.Get(m_btn_buy_dj).onClick = onBuyDjClick;
        UIEventListener.Get(m_btn_buy_dj_jia).onClick = onBuyDjJiaClick;
        UIEventListener.Get(m_btn_buy_dj_jian).onClick = onBuyDjJianClick;
    }
    
    void onBuyDjClick(GameObject go){
        // No request is sent while nothing is selected, for example when the static shop table is
        // empty.
        if(choosenum > 0 && mSelectDJVO != null)
            mStoreModel.DoBuyItemShopAsk(mSelectDJVO.id,choosenum);
    }
    
    void onBuyDjJianClick(GameObject go){
        if(choosenum > 1){
            choosenum --;
            setCost();
        }
    }
    void onBuyDjJiaClick(GameObject go){
        choosenum ++;
        setCost();
    }

    
    #region INoticeResponder implementation
	public IList<string> NotificationList ()
	{
		return _noticeList;
	}

	public void NotifyHandler (INotification note)
	{
        // Both notices arrive only while the window is registered, between OnShow and OnHide.
        switch (note.Type)
		{
		
		case "mv_buy_item_shop_succ":
			onBuyItemSucc();
			break;
        case "mv_refresh_role_info_succ":
            onUpdeteDjInfo();
            break;
		default:
			break;
		}
	}
	#endregion
    
    void onUpdeteDjInfo(){
        setDjInfo();
    }
    

    /// <summary>
    /// Quantity goes back to 1 before setDjInfo, whose setCost call then shows the single-item
    /// price.
    /// </summary>
    void onBuyItemSucc(){
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("buy_succ_tip"));
        choosenum = 1;
        setDjInfo();
    }
    
    void updateDjList(){
        // The dictionary is emptied before the old children are destroyed, so the highlight loop
        // never touches destroyed items.
        djItemDic.Clear();
        List<StoreDJVO> djlist = new List<StoreDJVO>();
        foreach(ItemShopStaticVO vo in StaticDataModel.mStaticItemShopDic.Values){
            StoreDJVO mvo = StoreDJVO.Parse(vo);
            djlist.Add(mvo);
        }
        if(djlist.Count <= 0) {
            mSelectDJVO = null;
        }else{
            // The first entry in the static dictionary's enumeration order becomes the default
            // selection.
            mSelectDJVO = djlist[0];
        }
        MyTools.DestroyChildren(m_list_grid_dj.gameObject);
        for(int i=0;i<djlist.Count;i++){
            StoreDJItem item = Common.res.AddChildLocal(m_list_grid_dj.gameObject,"UI/Store/StoreDJItem").GetComponent<StoreDJItem>();
            item.vo = djlist[i];
            UIEventListener.Get(item.gameObject).onClick = onDJClick;
            // If two entries share an id, the later item replaces the earlier one here, and only
            // the later one gets highlight updates.
            djItemDic[djlist[i].id] = item;
        }
        m_list_grid_dj.repositionNow = true;
        
        setDjInfo();
    }
    
    void onDJClick(GameObject go){
        StoreDJVO selectvo = go.GetComponent<StoreDJItem>().vo;
        // Clicking the entry that is already selected keeps the current quantity; only a different
        // entry resets it to 1.
        if((mSelectDJVO != null && mSelectDJVO.id != selectvo.id) || mSelectDJVO == null){
            mSelectDJVO = selectvo;
            choosenum = 1;
            setDjInfo();
        }
    }
    
    void setDjInfo(){
        if(mSelectDJVO != null){
            foreach(StoreDJItem sitem in djItemDic.Values){
                // Exactly one entry, the one whose id matches, gets the highlight; all others are
                // cleared.
                if(sitem.vo != null && sitem.vo.id == mSelectDJVO.id){
                    sitem.isSelect = true;
                }else{
                    sitem.isSelect = false;
                }
            }
            m_txt_dj_name.text = mSelectDJVO.local.name;
            int djnum = 0;
            // Owned count comes from flowernum for type 12 and lbnum for type 13. Other types show
            // 0 and keep the previous icon.
            switch(mSelectDJVO.local.type){
            case 12:
                djnum = mInfoModel.selfRoleVO.flowernum;
                m_s_dj_icon.spriteName = "flower";
                m_s_dj_icon.MakePixelPerfect();
                break;
            case 13:
                djnum = mInfoModel.selfRoleVO.lbnum;
                m_s_dj_icon.spriteName = "xiaolaba";
                m_s_dj_icon.MakePixelPerfect();
                break;
            }
            m_txt_dj_num.text = djnum.ToString();
            if(mSelectDJVO.local.costType == 0){
                m_s_dj_costtype.spriteName = "zuans";
            }else if(mSelectDJVO.local.costType == 1){
                m_s_dj_costtype.spriteName = "jinb";
            }
            m_s_dj_costtype.MakePixelPerfect();
            // MakePixelPerfect sets the sprite's native size first; the 0.8 scale is applied
            // afterwards so it is not overwritten.
            m_s_dj_costtype.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
            setCost();
        }
    }
    
    void setCost(){
        if(mSelectDJVO != null){
            m_txt_dj_choose_num.text = choosenum.ToString();
            string colorstr = string.Empty;
            // Total cost is quantity times unit price, checked against selfRoleVO.rmb. For
            // example, 3 x 50 = 150 with rmb 100 shows "[ff0000]x150" in red; with rmb 200 it
            // would be white.
            int pricedj = choosenum* mSelectDJVO.local.price;
            if(pricedj <= mInfoModel.selfRoleVO.rmb){
                colorstr = "[ffffff]";
            }else{
                colorstr = "[ff0000]";
            }
            m_txt_dj_cost.text = colorstr +"x"+ pricedj.ToString();
        }
    }
    
	
    public override void OnShow(object data = null){
        Common.facade.RegisterResponder(this);
        updateDjList();
    }
    
    /// <summary>
    /// Unregisters, clears the list and scroll position, and resets the quantity, so the next
    /// OnShow starts fresh.
    /// </summary>
    public override void OnHide(){
        Common.facade.RemoveResponder(this);
        MyTools.DestroyChildren(m_list_grid_dj.gameObject);
        m_scroll_view_dj.ResetPos();
        choosenum = 1;
    }
}
