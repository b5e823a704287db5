/*
 * Popup for changing the player's nickname. On show it picks a free or paid submit button, clears
 * the input and asks InfoModel for a suggested name, which arrives as "mv_get_nickname_succ" and
 * fills the input. The refresh button repeats that request. Submitting sends DoChangeNickAsk at
 * once when the change is free, or after a cost confirmation otherwise. "mv_change_nick_succ" then
 * shows a tip and closes the popup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class ChangeNickPop : GWindow,Game.FrameWork.Interfaces.INoticeResponder {
	
	public UIInput m_input_nick;
	public GameObject m_btn_ok;
	public GameObject m_btn_free;
	public GameObject m_btn_close;
	public GameObject m_btn_ref;

	InfoModel mInfoModel;

	private IList<string> _noticeList = new string[]{
		"mv_get_nickname_succ",
		"mv_change_nick_succ",
		"gm_player_achievement_update"
	};

	void Awake(){
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;	
		UIEventListener.Get(m_btn_ok).onClick = onChangeClick;
		// Both submit buttons share one handler, and onChangeClick reads the free state itself
		// instead of relying on which button was pressed.
		UIEventListener.Get(m_btn_free).onClick = onChangeClick;
		UIEventListener.Get(m_btn_ref).onClick = onRefClick;
	}

	void onRefClick(GameObject go){
		setNick();
	}

	void onCloseClick(GameObject go){
		Common.ui.ClosePopUpWinByName(this.winName);
	}

	void onChangeClick(GameObject go){
		string nick = m_input_nick.value;
		if(m_input_nick.value == string.Empty){
			Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("nick_none_tip"));
			return;
		}

		// A flag value of 1 means the change is free; any other value takes the paid path.
		bool isFree = ClientSocketState.gm_player_change_nick_update == 1? true : false;
		if(!isFree){
			// Below 80 the request is refused locally. At 80 or more an alert asks for
			// confirmation, and callChangeRmb sends the request only if the alert reports 1.
			if(mInfoModel.selfRoleVO.rmb < 80){
				Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("rmb_less_tip"));
				return;
			}
			Alert.ShowAlert(callChangeRmb,Lang.Get("m_change_nick_cost_tip",80));
		}else{
			mInfoModel.DoChangeNickAsk(nick);
		}
	}

	void callChangeRmb(int isOk){
		if(isOk == 1){
			// The input is read again when the alert is answered, so the name sent is whatever the
			// field holds at that moment.
			string nick = m_input_nick.value;
			mInfoModel.DoChangeNickAsk(nick);
		}
	}
	
	public IList<string> NotificationList(){
		return _noticeList;
	}
	
	public void NotifyHandler(Game.FrameWork.Interfaces.INotification note){
		switch(note.Type){
		case "mv_get_nickname_succ":
			onGetNickNameSucc(note.Body as string);
			break;
		case "mv_change_nick_succ":
			onChangeNickSucc();
			break;
		case "gm_player_achievement_update":
			setBtn();
			break;
		}
	}

	/// <summary>
	/// Runs on show and on "gm_player_achievement_update", so exactly one of the two submit buttons
	/// matches the current free state.
	/// </summary>
	void setBtn(){
		bool isFree = ClientSocketState.gm_player_change_nick_update == 1? true : false;
		m_btn_free.SetActive(isFree);
		m_btn_ok.SetActive(!isFree);
	}

	void onChangeNickSucc(){
		Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("m_nick_change_tip"));
		Common.ui.ClosePopUpWinByName(this.winName);
	}

	void onGetNickNameSucc(string nick){
		m_input_nick.value = nick;
	}
	
	public override void OnShow (object data = null)
	{
		setBtn();
		m_input_nick.value = string.Empty;
		setNick();
	}

	void setNick(){
		mInfoModel.DoGetNicknameAsk();
	}
	
	public override void OnHide ()
	{
	}
}
