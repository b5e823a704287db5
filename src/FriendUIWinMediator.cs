/*
 * Main friends window with five list tabs, one paged list of FriendItem rows and a multi-delete
 * mode on the follow tab. Choosing a tab or a page calls getFriend, which posts the title, adjusts
 * the delete button and asks FriendModel for that page in pages of 8. The matching success notice
 * then runs updateFriendList, which draws showFriendList and the page counter. Follow-change,
 * delete and block-list notices reload the current page. selectTabDef survives OnHide, so the
 * window reopens on the last chosen tab.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class FriendUIWinMediator : GWindow,Game.FrameWork.Interfaces.INoticeResponder {
	
	public GameObject m_btn_back;
	public GameObject m_btn_add;
	public GameObject m_btn_del;
	public UIGrid m_grid_list;
	public UIGrid m_tab_grid;
	public GameObject m_s_follow;
	public GameObject m_s_fans;
	public GameObject m_s_chouren;
	public GameObject m_s_hufen;
	public GameObject m_btn_left;
	public GameObject m_btn_right;
	public UILabel m_txt_page;
	public UILabel m_txt_del;

	FriendModel mFriendModel;
	InfoModel mInfoModel;

	/// <summary>
	/// True while follow rows show their delete checkboxes; the delete button's second press
	/// submits selectIds.
	/// </summary>
	bool isShowDel = false;
	/// <summary>
	/// Role ids picked for deletion. It is only filled on the follow tab and is cleared when
	/// another tab loads or a delete succeeds.
	/// </summary>
	List<long> selectIds = new List<long>();
	/// <summary>
	/// Rows now in m_grid_list, reused in order by updateFriendList and trimmed from the end.
	/// </summary>
	List<FriendItem> friendlists = new List<FriendItem>();
	
	private IList<string> _noticeList = new string[]{
		"mv_get_chou_ren_succ",
		"mv_get_fans_succ",
		"mv_get_friend_succ",
		"mv_follow_change_succ",
		"gm_player_friend_update",
		"mv_get_hufen_succ",
		"mv_get_pingbi_list_succ",
		"mv_pingbi_list_option_succ",
		"mv_follow_del_succ"
	};

	/// <summary>
	/// The current tab. It starts at follow and is not reset in OnHide.
	/// </summary>
	EFriendType selectTabDef = EFriendType.follow;

	/// <summary>
	/// Title of the current tab, broadcast by settitle.
	/// </summary>
	string cur_title = string.Empty;

	void Awake(){
		mFriendModel = Common.facade.RetrieveModel("FriendModel") as FriendModel;
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		UIEventListener.Get(this.m_btn_back).onClick = onBackClick;
		UIEventListener.Get(this.m_btn_add).onClick = onAddClick;
		UIEventListener.Get(this.m_btn_left).onClick = onLeftClick;
		UIEventListener.Get(this.m_btn_right).onClick = onRightClick;
		UIEventListener.Get(m_btn_del).onClick = onDelClick;
	}

	void onDelClick(GameObject go){
		// The first press enters delete mode. The second press leaves it and sends the selected
		// ids, or with nothing selected just restores the button text and hides the checkboxes.
		// After a send, the follow reload triggered by onFollowDelSucc runs setBtn.
		if(isShowDel){
			isShowDel = false;
			if(selectIds.Count > 0){
				mFriendModel.DoDeleteGuanzhuAsk(selectIds);
			}else{
				setBtn();
			}
		}else{//显示
			isShowDel = true;
			setBtn();
		}
	}

	void setBtn(){
		if(isShowDel){
			this.m_txt_del.text = Lang.Get("m_del_sure_tip");
		}else {
			this.m_txt_del.text = Lang.Get("m_multi_del_tip");
		}
		updateShowDel(this.isShowDel);
	}

	void updateShowDel(bool isShowDel){
		// Only follow rows have delete checkboxes, so rows on other tabs are left as they are.
		if(selectTabDef == EFriendType.follow){
			for(int i = 0 ; i < friendlists.Count ; ++i){
				FriendItem fi = friendlists[i].GetComponent<FriendItem>();
				FriendVO vo = fi.vo;
				vo.isShowDel = isShowDel;
				// Reassigning vo rebuilds the whole row from the updated flags.
				fi.vo = vo;
				fi.updateShowDel();
			}
		}
	}

	void onRightClick(GameObject go){
		// Pages are 1-based, and a pageCount of 0 means an empty list, so both arrows do nothing
		// then. The right arrow also stops on the last page, e.g. at 3/3.
		if(mFriendModel.pageCount == 0){
			return;
		}
		if(mFriendModel.curPage == mFriendModel.pageCount){
			return;
		}
		getFriend(mFriendModel.curPage + 1);
	}
	
	void onLeftClick(GameObject go){
		if(mFriendModel.pageCount == 0){
			return;
		}
		if(mFriendModel.curPage == 1){
			return;
		}
		getFriend(mFriendModel.curPage - 1);
	}

	void onUpdateTip(){
		// Any nonzero update flag shows that tab's red marker.
		bool is_follow = ClientSocketState.gm_player_follow_update == 0 ? false : true;
		bool is_fans = ClientSocketState.gm_player_fans_update == 0 ? false : true;
		bool is_chouren = ClientSocketState.gm_player_chouren_update == 0 ? false : true;
		bool is_hufen = ClientSocketState.gm_player_hufen_update == 0 ? false : true;
		m_s_follow.SetActive(is_follow);
		m_s_fans.SetActive(is_fans);
		m_s_chouren.SetActive(is_chouren);
		m_s_hufen.SetActive(is_hufen);
	}

	void onAddClick(GameObject go){
		Common.ui.OpenPopUpWindow("UI/Friend/FriendSearchPop");
	}
	
	void onBackClick(GameObject go){
		Common.ui.WinBack();
	}
	public IList<string> NotificationList(){
		return _noticeList;
	}

	public void NotifyHandler(Game.FrameWork.Interfaces.INotification note){
		switch(note.Type){
		case "mv_get_chou_ren_succ":
			updateFriendList();
			break;
		case "mv_get_fans_succ":
			updateFriendList();
			break;
		case "mv_get_friend_succ":
			updateFriendList();
			break;
		case "mv_follow_change_succ":
			onFollowChange((long)note.Body);
			break;
		case "gm_player_friend_update":
			onUpdateTip();
			break;
		case "mv_get_hufen_succ":
			updateFriendList();
			break;
		case "mv_get_pingbi_list_succ":
			onGetPingBiList();
			break;
		case "mv_pingbi_list_option_succ":
			onPingbiChange();
			break;
		case "mv_follow_del_succ":
			onFollowDelSucc();
			break;
		}
	}

	void onFollowDelSucc(){
		selectIds.Clear();
		getFriend(mFriendModel.curPage);
	}

	void onPingbiChange(){//刷新
		getFriend(mFriendModel.curPage);
	}

	void onGetPingBiList(){
		// Block-list results are drawn only while the pingbi tab is active.
		if(selectTabDef == EFriendType.pingbi){
			updateFriendList();
		}
	}

	void onFollowChange(long roleId){
		// An unfollowed id is dropped from the selection before the reload, so a later delete
		// leaves it out.
		if(selectIds.Contains(roleId)){
			selectIds.Remove(roleId);
		}
		getFriend(mFriendModel.curPage);
	}
	
	public override void OnShow (object data = null)
	{
		// Tabs and rows are rebuilt from scratch, and page 1 of selectTabDef is requested.
		MyTools.DestroyChildren(this.m_tab_grid.gameObject);
		MyTools.DestroyChildren(this.m_grid_list.gameObject);
		friendlists.Clear();
		initTab();
		getFriend(1);

		onUpdateTip();//红色提示
	}

	void updateFriendList(){
		// With 3 rows on screen and 8 results, the 3 rows are reused and 5 are created. With 8 on
		// screen and 3 results, 3 are reused and the surplus 5 are destroyed below.
		for(int i = 0 ; i < mFriendModel.showFriendList.Count ; ++i){
			FriendVO vo = mFriendModel.showFriendList[i];
			vo.isShowDel = isShowDel;
			// Picks are restored from selectIds only on the follow tab, so they carry across page
			// changes.
			if(selectIds.Contains(vo.roleId) 
			   && selectTabDef == EFriendType.follow){
				vo.isDelSelect = true;
			}else{
				vo.isDelSelect = false;
			}
			FriendItem fi = null;

			if(i < friendlists.Count){
				fi = friendlists[i];
			}else{
				GameObject go = Common.res.AddChildLocal(
					this.m_grid_list.gameObject, 
					"UI/Friend/FriendItem");


				fi = go.GetComponent<FriendItem>();
				friendlists.Add(fi);
			}
			fi.vo = vo;
			UIEventListener.Get(fi.gameObject).onClick = onViewRoleInfoClick;
		}
		m_grid_list.repositionNow = true;

		// Surplus rows are removed from the end so indices stay aligned with showFriendList.
		int count = friendlists.Count - mFriendModel.showFriendList.Count;
		for(int i = count ; i > 0 ; --i){
			FriendItem fi = friendlists[friendlists.Count - 1];
			MyTools.Destroy(fi.gameObject);
			friendlists.RemoveAt(friendlists.Count - 1);
		}
		m_btn_left.SetActive(true);
		m_btn_right.SetActive(true);
		// With no pages the arrows hide and the counter is blank; otherwise it reads e.g. "2/5".
		if(mFriendModel.pageCount == 0){
			m_btn_left.SetActive(false);
			m_btn_right.SetActive(false);
			m_txt_page.text = string.Empty;
		}else{
			m_txt_page.text = mFriendModel.curPage + "/" + mFriendModel.pageCount;
		}
	}

	void onViewRoleInfoClick(GameObject go){
		FriendItem fi = go.GetComponent<FriendItem>();
		FriendVO vo = fi.vo;
		if(vo != null) {
			// In delete mode on the follow tab, a click toggles the row's pick and keeps selectIds
			// in step. Otherwise it opens the social window with the role id.
			if(this.isShowDel && selectTabDef == EFriendType.follow){
				vo.isDelSelect = !vo.isDelSelect;
				if(vo.isDelSelect && !selectIds.Contains(vo.roleId)){
					selectIds.Add(vo.roleId);
				}
				if(!vo.isDelSelect && selectIds.Contains(vo.roleId)){
					selectIds.Remove(vo.roleId);
				}
				fi.vo = vo;
			}else{
				Hashtable data  = new Hashtable();
				data["roleId"] = vo.roleId;
				Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin",data);
			}

		}
	}

	void initTab(){
		MyTools.DestroyChildren(this.m_tab_grid.gameObject);
		// Tabs are built in this order. The one equal to selectTabDef is marked selected and
		// supplies cur_title.
		EFriendType[] etype = new EFriendType[]{
			EFriendType.hufen,
			EFriendType.follow,
			EFriendType.fans,
			EFriendType.enemy,
			EFriendType.pingbi
		};
		for(int i = 0 ; i < etype.Length ; ++i){
			GameObject go = Common.res.AddChildLocal(
				this.m_tab_grid.gameObject, 
				"UI/Friend/FriendTabItem");
			FriendTabItem fti = go.GetComponent<FriendTabItem>();
			fti.friend_type = etype[i];
			if(fti.friend_type == selectTabDef){
				fti.setSelectTab();
				cur_title = fti.cur_title;
			}

			UIEventListener.Get(fti.gameObject).onClick = onTabClick;
		}
		m_tab_grid.repositionNow = true;
	}

	void onTabClick(GameObject go){
		FriendTabItem fti = go.GetComponent<FriendTabItem>();
		// Clicking the current tab does nothing, and a new tab always loads page 1.
		if(fti.friend_type != selectTabDef){
			selectTabDef = fti.friend_type;
			cur_title = fti.cur_title;
			getFriend();
		}
	}

	/// <summary>
	/// Each case except pingbi sets the matching ClientSocketState new-state flag to 1, then
	/// requests 8 rows of the given page.
	/// </summary>
	void getFriend(int page = 1){
		settitle();
		switch(selectTabDef){
		case EFriendType.follow:
			//显示删除
			m_btn_del.SetActive(true);
			// Redraws the delete text and the existing rows' checkboxes from the kept isShowDel
			// before the request returns.
			setBtn();
			ClientSocketState.followNewState = 1;
			mFriendModel.DoGetNewFriendAsk(page,8);
			break;
		case EFriendType.fans:
			updateFriendNotFollow();
			ClientSocketState.fansNewState = 1;
			mFriendModel.DoGetNewFansAsk(page,8);
			break;
		case EFriendType.enemy:
			updateFriendNotFollow();
			ClientSocketState.chourenNewState = 1;
			mFriendModel.DoGetNewChourenAsk(page,8);
			break;
		case EFriendType.hufen:
			updateFriendNotFollow();
			ClientSocketState.hufenNewState = 1;
			mFriendModel.DoGetNewDoubleFriendAsk(page,8);
			break;
		case EFriendType.pingbi:
			updateFriendNotFollow();
			mFriendModel.DoGetNewPingbiListAsk(page,8);
			break;
		}
	}

	void settitle(){
		Common.facade.SendNotification("vv_uichange_succ",cur_title);
	}

	//不是关注的，不显示删除
	void updateFriendNotFollow(){
		// Loading a tab other than follow drops any selection and leaves delete mode.
		selectIds.Clear();
		isShowDel = false;
		m_btn_del.SetActive(false);
		setBtn();
	}
	
	public override void OnHide ()
	{
		MyTools.DestroyChildren(this.m_tab_grid.gameObject);
		MyTools.DestroyChildren(this.m_grid_list.gameObject);
		friendlists.Clear();
		m_btn_left.SetActive(true);
		m_btn_right.SetActive(true);
		m_txt_page.text = string.Empty;
		selectIds.Clear();
		isShowDel = false;

		// An empty title is broadcast so the title posted by this window is cleared.
		cur_title = string.Empty;
		settitle();//移出
	}
}
