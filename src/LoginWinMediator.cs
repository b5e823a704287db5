/*
 * Nickname and role-creation window. OnShow asks InfoModel for a suggested nickname, which comes
 * back through "mv_get_nickname_succ" and fills the input; the refresh button repeats that
 * request. The login button sends a create-role request shaped by InfoModel.lastLoginType.
 * "mv_create_role_succ" switches to the main UI only for the mmAcc login type. The account button
 * opens the JJ login popup or the account-id popup, depending on Common.is_use_jjios_account.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class LoginWinMediator : GWindow, INoticeResponder {
	
	public UIInput m_input_nick;
	
	public GameObject m_btn_ref;
	public GameObject m_btn_login ;
	public GameObject m_btn_login_acc ;
	
	private IList<string> _noticeList = new string[]{
				"mv_get_nickname_succ",
				"mv_create_role_succ"
			};
	
	private InfoModel mInfoModel;
	
	void Awake()
    {
		
		// InfoModel is fetched once here and used by every later handler.
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel ;
		
		UIEventListener.Get(m_btn_login).onClick  = onLoginClick ;
		UIEventListener.Get(m_btn_ref).onClick = onRefClick ;
		UIEventListener.Get(m_btn_login_acc).onClick = onLoginAccClick ;
    }
	
	private void onLoginAccClick(GameObject go){
		if( Common.is_use_jjios_account ){
			
			Common.ui.OpenPopUpWindow( "UI/JJIOS/JJIOSLoginPop", null, true );
			
		}else{
			Common.ui.OpenPopUpWindow( "UI/Info/ChangeAccIdPop", null, true );	
		}
	}
	
	private void onRefClick(GameObject go){
		setNick();
	}
	
	private void setNick(){
		mInfoModel.DoGetNicknameAsk();
	}
	
	private void onLoginClick(GameObject go) {
		if( m_input_nick.value == string.Empty ){
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("nick_none_tip"));
			return ;
		}
		
		// A jjAcc login passes the JJ uid and the login type as an int. Any other type sends an
		// empty id and type 0.
		if( mInfoModel.lastLoginType == loginType.jjAcc ){
			//jj账号登录创建角色
			
			mInfoModel.DoCreateRoleAsk(	JJIOSAccountVO.jj_account_uid.ToString(), 
			                           	string.Empty, 
			                           	m_input_nick.value, 
			                           	(int)mInfoModel.lastLoginType, 
			                           	Common.devId, 
			                           	string.Empty) ;
		}else{
			mInfoModel.DoCreateRoleAsk(	string.Empty, 
			                           string.Empty, 
			                           m_input_nick.value, 
			                           0, 
			                           Common.devId, 
			                           string.Empty) ;
		}
	}

	public IList<string> NotificationList()
	{ 
		return _noticeList;
	}

	public void NotifyHandler(INotification note)
	{
		switch (note.Type)
		{
			case "mv_get_nickname_succ":
				onGetNickNameSucc( note.Body as string );
				break;
			case "mv_create_role_succ":
				onCreateRoleSucc();
				break;
		}
	}
	
	private void onCreateRoleSucc(){
		if( mInfoModel.lastLoginType == loginType.mmAcc ){
			
			Common.ui.SwitchWin("UI/Main/MainUIWin",null, true);	
		}
	}
	
	private void onGetNickNameSucc( string nick ){
		m_input_nick.value = nick ;
		
		// 如果是测试包直接创建, 进入游戏
		if( Common.res.isBattleTest ){
			
			mInfoModel.DoCreateRoleAsk(	string.Empty, 
			                           string.Empty, 
			                           m_input_nick.value, 
			                           0, 
			                           Common.devId, 
			                           string.Empty) ;
		}
	}
	
	public override void OnShow( object data=null ){
		
		// The account button is hidden while the app is under audit.
		if( Common.isAppAuditing ){
			m_btn_login_acc.SetActive(false);
		}else{
			m_btn_login_acc.SetActive(true);
		}
		
		setNick();
	}
	
	public override void OnHide(){
		
	}
}
