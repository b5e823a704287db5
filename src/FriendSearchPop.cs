/*
 * Popup for finding players by name or by numeric id. Each search asks FriendModel with a second
 * argument of 0 and clears the other input. When "mv_select_role_succ" arrives, searchFriendList
 * replaces the grid with FriendItem rows, or a "no_role" tip is shown if it is empty. Clicking a
 * row opens the social window for that role id. Inputs are cleared on show and on hide, and the
 * grid is also emptied on hide.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FriendSearchPop : GWindow,Game.FrameWork.Interfaces.INoticeResponder {
	
	public GameObject m_btn_close;
	public GameObject m_btn_top_close;
	public GameObject m_btn_search;
	public GameObject m_btn_search_id;
	public GameObject searchpanel;
	public GameObject resultpanel;
	public UIScrollView m_scroll_list;
	public UIGrid m_grid_list;

	public UIInput m_name_input;
	public UIInput m_id_input;

	FriendModel mFriendModel;
	InfoModel mInfoModel;

	private IList<string> _noticeList = new string[]{
		"mv_select_role_succ"
	};
		
	// Use this for initialization
	void Awake () {
		mFriendModel = Common.facade.RetrieveModel("FriendModel") as FriendModel;
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		
		UIEventListener.Get(this.m_btn_close).onClick = onBackClick;
		UIEventListener.Get(this.m_btn_top_close).onClick = onBackClick;
		UIEventListener.Get(this.m_btn_search).onClick = onSearchClick;
		UIEventListener.Get(this.m_btn_search_id).onClick = onSearchIdClick;
	}
	

	void onSearchIdClick(GameObject go){
		if(m_id_input.value == string.Empty){
			return;
		}
		long playerId = 0;

		// Text that does not parse as a long leaves playerId at 0, and that 0 is still sent to the
		// model.
		long.TryParse(m_id_input.value.ToString(), out playerId);

		mFriendModel.DoSelectRoleByIDAsk(playerId,0);

		m_name_input.value = string.Empty;
	}

	void onSearchClick(GameObject go){
		if(m_name_input.value == string.Empty){
			return;
		}
		mFriendModel.DoSelectRoleAsk(m_name_input.value,0);

		m_id_input.value = string.Empty;
	}
	
	void onBackClick(GameObject go){
		Common.ui.ClosePopUpWinByName("UI/Friend/FriendSearchPop");
	}
	public IList<string> NotificationList(){
		return _noticeList;
	}
	
	public void NotifyHandler(Game.FrameWork.Interfaces.INotification note){
		switch(note.Type){
		case "mv_select_role_succ":
			onRoleList();
			break;
		}
	}
	
	void onRoleList(){
		// An empty result returns before the old rows are destroyed, so the previous results stay
		// on screen.
		if(mFriendModel.searchFriendList.Count <= 0){
			Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("no_role"));
			return;
		}
		// Old rows are destroyed and the scroll reset before building, so each result set starts
		// at the top.
		MyTools.DestroyChildren(this.m_grid_list.gameObject);
		m_scroll_list.ResetPos();
		for(int i = 0 ; i < mFriendModel.searchFriendList.Count ; ++i){
			GameObject go = Common.res.AddChildLocal(
				this.m_grid_list.gameObject, 
				"UI/Friend/FriendItem");

			FriendItem fi = go.GetComponent<FriendItem>();
			fi.vo = mFriendModel.searchFriendList[i];
			UIEventListener.Get(fi.gameObject).onClick = onViewRoleInfoClick;
		}
		m_grid_list.repositionNow = true;
	}

	void onViewRoleInfoClick(GameObject go){
		FriendVO vo = go.GetComponent<FriendItem>().vo;
		if(vo != null) {
			Hashtable data  = new Hashtable();
			// The social window receives the role id under the "roleId" key.
			data["roleId"] = vo.roleId;
			
			Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin",data);
		}
	}
	
	public override void OnShow (object data = null)
	{
		clearInfo();
	}

	void clearInfo(){
		m_name_input.value = string.Empty;
		m_id_input.value = string.Empty;
	}
	
	public override void OnHide ()
	{
		MyTools.DestroyChildren(this.m_grid_list.gameObject);
		m_scroll_list.ResetPos();
		clearInfo();
	}
}
