/*
 * Avatar store page built on a UIScrollViewLooper. Each rebuild puts the random entry (id -1)
 * first, then the player's headAvatarList, marks the one matching selfRoleVO.picId and binds
 * clicks on the spawned items. Clicking a picture asks InfoModel to change to that avatar if it is
 * owned or random. Clicking buy checks coin or rmb, confirms through Alert and sends the purchase
 * to StoreModel. Purchase, refresh and picture-change notices each lead back to a list rebuild.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using Game.FrameWork.Interfaces;

public class StoreRoleWinMediator : GWindow ,INoticeResponder{
    
    public UIScrollViewLooper m_looper;
    
    StoreModel mStoreModel;
    InfoModel mInfoModel;
    
    /// <summary>
    /// The avatar whose buy button was clicked last. callRoleRmb and callRoleCoin read it once the
    /// alert is answered.
    /// </summary>
    AvatarVO stroeRoleVO;
    
    /// <summary>
    /// headAvatarList is sorted in place only on the first rebuild after each show. Later rebuilds
    /// keep the order, and OnHide re-arms the sort.
    /// </summary>
    bool isFirst = true;
    
    IList<string> _noticeList = new List<string>()
	{
		"mv_buy_role_succ",
        "mv_refresh_character_succ",
        "mv_change_picid_succ",
	};
    
    void Awake(){
        mStoreModel = Common.facade.RetrieveModel("StoreModel") as StoreModel;
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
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
		
		case "mv_buy_role_succ":
			// The body must be a boxed int; any other type makes the cast throw
			// InvalidCastException.
			onRoleSucc((int)note.Body);
			break;
        case "mv_refresh_character_succ":
            onRefreshCharacter();
            break;
        case "mv_change_picid_succ":
            onChangePicIDSucc();
            break;   
		default:
			break;
		}
	}
    #endregion
    
    void onChangePicIDSucc(){
        updateRoleList();
    }
    
    void onRoleSucc(int roleId){
        // Requests both a character refresh and a picture change; each reply rebuilds the list
        // through NotifyHandler.
        mInfoModel.DoRefreshCharacterAsk();
        //设为当前头像
        mInfoModel.DoChangePicAsk(roleId);
    }
    
    void onRefreshCharacter(){
        updateRoleList();
    }
    
    void updateRoleList(){
        m_looper.Clear();
        m_looper.elementPrefabName = "UI/Store/StoreRoleItem";
        AvatarVO randomvo = new AvatarVO();
        randomvo.id = -1;
        // The random entry is marked current when the player's picId is -1.
        if(randomvo.id == mInfoModel.selfRoleVO.picId){
            randomvo.isCurSelect = true;
        }else{
            randomvo.isCurSelect = false;
        }
        
        m_looper.AddElementVO(randomvo);
        if(isFirst){
            mInfoModel.selfRoleVO.headAvatarList.Sort(sortIdDesc);
            isFirst = false;
        }
        for(int i=0; i<mInfoModel.selfRoleVO.headAvatarList.Count; i++){
            AvatarVO avo = mInfoModel.selfRoleVO.headAvatarList[i];
            if(avo.id == mInfoModel.selfRoleVO.picId){
                avo.isCurSelect = true;
            }else{
                avo.isCurSelect = false;
            }
            // Store indexes start at 1 because the random entry takes the first slot.
            avo.storeIdx = (i+1);
			m_looper.AddElementVO(avo);
        }

        // Click handlers are bound after StartLoop, to the elements it has spawned. The null
        // checks skip any element that lacks one of the buttons or pictures.
        m_looper.StartLoop();
        m_looper.ScrollToPos();
        for(int i=0;i<m_looper.elementsList.Count;i++){
            StoreRoleItem sitem = m_looper.elementsList[i].GetComponent<StoreRoleItem>();
            if(sitem.m_btn_buy != null){
                UIEventListener.Get(sitem.m_btn_buy.gameObject).onClick = onRoleClick;
            }
            if(sitem.m_t_pic != null){
                UIEventListener.Get(sitem.m_t_pic.gameObject).onClick = onRoleInfoClick;
            }
            if(sitem.m_t_random_pic != null){
                UIEventListener.Get(sitem.m_t_random_pic.gameObject).onClick = onRoleInfoClick;
            }
        }
    }
    
	
    public override void OnShow(object data = null){
        Common.facade.RegisterResponder(this);
        m_looper.Clear();
		// When the flag is 1, the list is built only after the refresh reply arrives; otherwise it
		// is built straight away from cached data.
		if (ClientSocketState.gm_player_head_update == 1)
        {
            mInfoModel.DoRefreshCharacterAsk();
        }
		else
        {
            updateRoleList();
        }
		
		
    }
    
    public override void OnHide(){
        Common.facade.RemoveResponder(this);
        stroeRoleVO = null;
        isFirst = true;
        m_looper.Clear();
        m_looper.clearLoopPos();
    }
    
    void onRoleInfoClick(GameObject go){
        // The clicked picture sits two levels below its StoreRoleItem, so the lookup climbs two
        // parents.
        AvatarVO avo = go.transform.parent.parent.GetComponent<StoreRoleItem>().vo as AvatarVO;
        if(avo != null) {
            if(avo.isGet || avo.id == -1)
                mInfoModel.DoChangePicAsk(avo.id);
        }
    }
    
    //判断哪个头像已获得
    public static int roleGet(AvatarVO a,AvatarVO b){
        // Owned avatars come first; within the same owned status, order falls back to sortIdDesc.
        if (!a.isGet && b.isGet) return 1;
        if (a.isGet && !b.isGet) return -1;
        return sortIdDesc(a,b);
    }
    
    
	/// <summary>
	/// Orders by descending sortId. For example, a with sortId 5 and b with sortId 3 gives -1, so 5
	/// is placed first.
	/// </summary>
	public static int sortIdDesc(AvatarVO a,AvatarVO b){
		if (a.local.sortId < b.local.sortId) {
			return 1;
		} else if (a.local.sortId > b.local.sortId) {
			return -1;
		} else {
			return 0;
		}
	}
    
    void onRoleClick(GameObject go){
        stroeRoleVO = go.transform.parent.parent.GetComponent<StoreRoleItem>().vo as AvatarVO;
        // Cost type 1 is checked against coin and cost type 0 against rmb. Any other type does
        // nothing.
        if(stroeRoleVO.local.costType == 1){
            if(mInfoModel.selfRoleVO.coin < stroeRoleVO.local.cost){
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("coin_less_tip"));
            }else{
                Alert.ShowAlert(callRoleCoin, Lang.Get("store_buy_role_coin_tip",stroeRoleVO.local.cost));
            }
        }else if(stroeRoleVO.local.costType == 0){
            if(mInfoModel.selfRoleVO.rmb < stroeRoleVO.local.cost){
				// When rmb is short and any payment channel is open, the alert offers payment, and
				// callPayBack requests the product list.
				if (Common.isOpenAndroidPay || Common.isOpenIOSIAP || Common.isOpenWPIAP)
				{
					Alert.ShowAlert(callPayBack, Lang.Get("rmb_less_tip") + "," + Lang.Get("go_buy_pay_tip"));
				}
				else
				{
					Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("rmb_less_tip"));
				}
                
            }else{
                Alert.ShowAlert(callRoleRmb, Lang.Get("store_buy_role_rmb_tip",stroeRoleVO.local.cost));
            }
        }
    }
    
    void callPayBack(int isOk){
        if(isOk == 1){
            (Common.facade.RetrieveModel(PaymentModel.NAME) as PaymentModel).DoProdutionListAsk();
        }
    }
    
    void callRoleRmb(int isOk){
        // Alert passes 1 for a confirmed choice; any other value cancels.
        if(isOk == 1){
            mStoreModel.DoBuyPicAsk(stroeRoleVO.id);
        }
    }
    
    void callRoleCoin(int isOk){
        if(isOk == 1){
            mStoreModel.DoBuyPicAsk(stroeRoleVO.id);
        }
    }
}
