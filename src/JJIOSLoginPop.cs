/*
 * Phone-and-password login popup for the JJ account flow. OnShow loads the stored login name from
 * JJIOSAccountVO and puts its display form in the phone field. The account-list button opens
 * JJIOSSelectAccPop, and a pick there comes back through "vv_jj_select_phone_succ" into loginname.
 * Login, non-registered login and registration go to JJSDKTool or to further popups, and the
 * window closes itself when "mv_login_succ" arrives. OnHide clears loginname, so each showing
 * starts again from the stored account.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class JJIOSLoginPop : GWindow, INoticeResponder
{
	public UIInput m_input_phone;
	public UIInput m_input_pwd;
	public GameObject m_btn_login;
	public GameObject m_btn_create;
	public GameObject m_btn_findpwd;
	public GameObject m_btn_nonreg;
	public GameObject m_btn_loginlist;
	public GameObject m_btn_topclose;
	
	/// <summary>
	/// Holds the raw login name. The phone field shows JJIOSAccountVO.showLoginName(loginname),
	/// which is not necessarily the same text as loginname.
	/// </summary>
	private string loginname = string.Empty;
	
	private IList<string> _noticeList = new string[]
	{
		"vv_jj_select_phone_succ",
		"mv_login_succ"
	};
	
	void Awake()
	{
		UIEventListener.Get(m_btn_login).onClick = onLoginClick;
		UIEventListener.Get(m_btn_topclose).onClick = onCloseClick;
		UIEventListener.Get(m_btn_create).onClick = onCreateClick;
		UIEventListener.Get(m_btn_nonreg).onClick = onNonRegClick;
		UIEventListener.Get(m_btn_findpwd).onClick = onFindPwdClick;
		UIEventListener.Get(m_btn_loginlist).onClick = onChangePhoneClick;
	}
	
	
	private void onChangePhoneClick(GameObject go)
	{
		Common.ui.OpenPopUpWindow( "UI/JJIOS/JJIOSSelectAccPop", null, true );
	}
	
	private void onFindPwdClick(GameObject go)
	{
		Common.ui.OpenPopUpWindow("UI/JJIOS/JJIOSFindPwdGetCodePop", null, true);
	}
	
	private void onNonRegClick(GameObject go)
	{	
		JJSDKTool.loginWithNonRegAccount();
	}
	
	private void onCreateClick(GameObject go)
	{	
		// 通过账号密码创建玩家账号
		Common.ui.OpenPopUpWindow("UI/JJIOS/JJIOSRegisterPop", null, true);
	}
	
	/// <summary>
	/// Before any successful login, closing quits the application, because there is no logged-in
	/// state to go back to. After login it only closes this popup.
	/// </summary>
	private void onCloseClick(GameObject go)
	{
		if (!Common.isLoginSucc)
		{
			Application.Quit();
		}
		else
		{
			Common.ui.ClosePopUpWinByName(winName);
		}
	}
	
	private void onLoginClick(GameObject go)
	{
		// If the field still shows exactly the display form of the stored name, the raw stored
		// name is kept. Any edit replaces it with the typed text. For example, a name picked from
		// the account list is sent as its raw value even though the field shows its display form.
		if (m_input_phone.value != JJIOSAccountVO.showLoginName(loginname) )
		{
			loginname = m_input_phone.value;
		}
		
		if( loginname==string.Empty )
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("email_format_err_tip"));
			return;
		}
		
		string pwd = m_input_pwd.value;
		if( pwd==string.Empty )
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pwd_none_tip"));
			return;
		}
		
		JJSDKTool.loginWithPhoneNumeber(loginname,pwd);
	}
	
    public IList<string> NotificationList()
    { 
        return _noticeList;
    }

    /// <summary>
    /// The "vv_jj_select_phone_succ" body is the chosen login name as a string. The "mv_login_succ"
    /// body is not used.
    /// </summary>
    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
			case "vv_jj_select_phone_succ":
				onJJSelectPhoneSucc(note.Body as string);
				break;
			case "mv_login_succ":
				onLoginSucc();
				break;
		}
    }
	
	private void onLoginSucc()
	{
		Common.ui.ClosePopUpWinByName(winName) ;
	}
	
	private void onJJSelectPhoneSucc(string sloginname)
	{
		loginname = sloginname;
		
		setPhone() ;
	}
	
	private void setPhone()
	{
		m_input_phone.value = JJIOSAccountVO.showLoginName(loginname);
	}
	
	public override void OnHide()
	{
		loginname = string.Empty;
	}
	
	public override void OnShow( object data=null )
	{
		loginname = JJIOSAccountVO.jj_account_loginname; 
			
		setPhone();
	}

}
