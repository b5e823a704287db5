/*
 * Popup for logging in with a different account. It checks the typed account and password, asks
 * InfoModel to log in, and closes itself when the "mv_login_succ" notice reaches NotifyHandler. A
 * developer button instead logs in with Common.devId and an empty password. Other buttons hand off
 * to the register popup or the get-code popup. Both inputs are blanked on every OnShow.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using System.Text.RegularExpressions;

public class ChangeAccIdPop : GWindow,INoticeResponder {
	
	public UIInput m_input_email;
	public UIInput m_input_pwd;
	public GameObject m_btn_change;
	public GameObject m_btn_close;
	public GameObject m_btn_create;
	public GameObject m_btn_findpwd;
	public GameObject m_btn_dev;

	/// <summary>
	/// Looked up from the facade in Awake; every login request goes through it.
	/// </summary>
	InfoModel mInfoModel;

	private IList<string> _noticeList = new string []{
		"mv_login_succ"
	};
	
	void Awake(){
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		UIEventListener.Get(m_btn_change).onClick = onChangeClick;
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
		UIEventListener.Get(m_btn_create).onClick = onCreateClick;
		UIEventListener.Get(m_btn_dev).onClick = onDevClick;
		UIEventListener.Get(m_btn_findpwd).onClick = onFindPwdClick;
	}

	void onDevClick(GameObject go){
		mInfoModel.DoLoginAsk(Common.devId,string.Empty,loginType.mmDev,false);
		Common.ui.ClosePopUpWinByName(this.winName);
	}
	
	void onFindPwdClick(GameObject go){
		Common.ui.OpenPopUpWindow("UI/Info/GetCodePop");
	}

	void onCreateClick(GameObject go){
		Common.ui.OpenPopUpWindow("UI/Info/RegisterPop");
		Common.ui.ClosePopUpWinByName("UI/Info/ChangeAccIdPop");
	}

	void onCloseClick(GameObject go){
		// Closing before any login has succeeded quits the application. After a success it only
		// closes this popup.
		if(!Common.isLoginSucc){
			Application.Quit();
		}else{
			Common.ui.ClosePopUpWinByName("UI/Info/ChangeAccIdPop");
		}
	}
	
	void onChangeClick(GameObject go){
		string emails = m_input_email.value;
		string pwd = m_input_pwd.value;
		// The account text must be exactly eleven digits with a leading 1: "1" plus ten digits
		// passes, while letters or a twelfth digit show the format tip and stop the login.
		Regex r = new Regex("^1\\d{10}$");
		if(!r.IsMatch(emails)){
			Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("email_format_err_tip"));
			return;
		}

		
		// An empty password stops here with a tip, so no request is sent.
		if(pwd == string.Empty){
			Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("pwd_none_tip"));
			return;
		}
		//登陆
		mInfoModel.DoLoginAsk(emails,pwd,loginType.mmAcc,false);
	}
	
	public IList<string> NotificationList() {
		return _noticeList;
	}
	
	public void NotifyHandler(Game.FrameWork.Interfaces.INotification note){
		switch(note.Type){
		case "mv_login_succ":
			onLoginSucc();
			break;
		}
	}
	void onLoginSucc(){
		// Closing by gameObject means a success from either the account path or the developer path
		// dismisses the popup.
		Common.ui.ClosePopUpWin(gameObject);
	}
	
	public override void OnShow (object data = null)
	{
		m_input_email.value = string.Empty;
		m_input_pwd.value = string.Empty;
	}
	
	public override void OnHide ()
	{
	}
}
