/*
 * Registration popup for a phone-number account. The user first requests an SMS code, which starts
 * a 60-second cooldown refreshed from Update. The user then submits phone, password and code to
 * JJSDKTool.registerWithPhoneNumber. The register result code either picks an error tip or, on
 * success, logs in with the phone and password saved at submit time; "mv_login_succ" then closes
 * the window. OnHide resets the cooldown, the code button and the saved credentials.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System;
using Game.FrameWork.Interfaces;

public class JJIOSRegisterPop : GWindow , INoticeResponder 
{
	public UIInput m_input_email;
	public UIInput m_input_pwd;
	public UIInput m_input_code;
	public GameObject m_btn_create;
	public GameObject m_btn_close;

	public GameObject m_btn_get_code;
	// 获取验证码倒计时
	public UILabel m_txt_code_cool;
	

	private IList<string> _noticeList = new string[]{
		"jj_ios_register_finished",
		"jj_ios_get_sms_code_finished",
		"mv_login_succ"
	};

	/// <summary>
	/// Holds realtimeSinceStartup from the moment the code was requested. It is 0 when no cooldown
	/// is running.
	/// </summary>
	private float cool_time_tick = 0;
	/// <summary>
	/// Whole seconds left in the cooldown, recomputed by setCoolTime.
	/// </summary>
	private int cool_time = 0;
	public GameObject m_btn_topclose;
	/// <summary>
	/// True while Update must keep refreshing the cooldown label.
	/// </summary>
	private bool isUpdateCool = false;
	
	void Awake()
	{
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
		UIEventListener.Get(m_btn_topclose).onClick = onCloseClick;
		UIEventListener.Get(m_btn_create).onClick = onCreateClick;
		UIEventListener.Get(m_btn_get_code).onClick = onGetCodeClick;
	}

	/// <summary>
	/// Phone and password are captured in onCreateClick and reused by onRegisterSucc, so they must
	/// stay set until the register result arrives.
	/// </summary>
	private string phonenumber = string.Empty;
	private string pwd = string.Empty;
	
    public IList<string> NotificationList()
    { 
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
			case "jj_ios_register_finished":
				// Both result notifications carry a boxed int code as body. The cast throws if the
				// body is anything else.
				onJJIOSRegisterFinished( (int)note.Body );
				break;
			case "mv_login_succ":
				onLoginSucc();
				break;
			case "jj_ios_get_sms_code_finished": //jj ios 获取验证码
				onGetSmsCodeFinished((int)note.Body);
				break;
		}
    }
	
	private void onGetSmsCodeFinished(int rstcode)
	{
		if( rstcode!=JJSDKToUnity.JJ_ACCOUNT_SUCCESS )
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_tk_result_get_sms_code_error) );
		}
		else
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_code_succ_tip"));
		}
	}
	
	private void onLoginSucc()
	{
		Common.ui.ClosePopUpWinByName(winName) ;
	}
	
	private void onJJIOSRegisterFinished(int rstcode)
	{
		// A code not listed here shows no tip and leaves the window open.
		switch( rstcode )
		{
			case JJSDKToUnity.BACK_ERR:
				Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_back_err) );
				break;
			case JJSDKToUnity.JJ_ACCOUNT_SUCCESS:
				// 注册成功登录
				onRegisterSucc();
				break;
			case JJSDKToUnity.TK_RESULT_USRREG_LOGINNAME_ALREADY_EXIST:
				Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_tk_result_usrreg_loginname_already_exist) );
				break;
			case JJSDKToUnity.TK_RESULT_USRREG_LOGINNAME_ILLEGAL:
				Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_tk_result_usrreg_loginname_illegal) );
				break;
			case JJSDKToUnity.TK_RESULT_USRREG_NICKNAME_ILLEGAL:
				Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_tk_result_usrreg_nickname_illegal) );
				break;
			case JJSDKToUnity.TK_RESULT_USRREG_NICKNAME_ALREADY_EXIST:
				Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_tk_result_usrreg_nickname_already_exist) );
				break;
			case JJSDKToUnity.TK_RESULT_USRREG_PWD_ILLEGAL:
				Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_tk_result_usrreg_pwd_illegal) );
				break;
			case JJSDKToUnity.TK_RESULT_USRREG_VERIFYCODE_ERROR:
				Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_tk_result_usrreg_verifycode_error) );
				break;
			case JJSDKToUnity.TK_RESULT_USRREG_VERIFYCODE_INVALID:
				Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_tk_result_usrreg_verifycode_invalid) );
				break;
		}
	}
	
	
	/// <summary>
	/// Logs in with the values captured at the last create click, not with the current field
	/// contents.
	/// </summary>
	private void onRegisterSucc()
	{
		JJSDKTool.loginWithPhoneNumeber(phonenumber,pwd);
	}
	
	private void onGetCodeClick(GameObject go)
	{
		phonenumber = m_input_email.value;
		
		// Accepts exactly 11 digits starting with 1, e.g. "12345678901". "1234567890" (10 digits)
		// and "22345678901" both fail.
		Regex regex = new Regex("^1\\d{10}$");
		bool ismatch = regex.IsMatch(phonenumber);
		
		if( !ismatch )
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("email_format_err_tip"));
			return;
		}
		
		// 获取验证码
		JJSDKTool.getSmsCodeWithPhoneNumber(phonenumber, 1);
		
		// The cooldown starts as soon as the request is sent, whatever its later result.
		cool_time_tick = Time.realtimeSinceStartup;
		
		setCoolTime();
		
	}
	private void onCreateClick(GameObject go)
	{	
		
		phonenumber = m_input_email.value;	
		pwd = m_input_pwd.value;
		string verifcode = m_input_code.value;
		
		Regex regex = new Regex("^1\\d{10}$");
		bool ismatch = regex.IsMatch(phonenumber);
		
		if( !ismatch )
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("email_format_err_tip"));
			return;
		}
		
		
		if( pwd==string.Empty )
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pwd_none_tip"));
			return;
		}
		
		// This runs after the empty test, so "" gets the no-password tip and "abc12" (5
		// characters) gets the too-simple tip.
		if( pwd.Length<6 )
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pwd_easy_tip"));
			return;
		}
		
		if( verifcode==string.Empty )
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_code_none_tip"));
			return;
		}
		
		// The second argument is passed as an empty string.
		JJSDKTool.registerWithPhoneNumber(phonenumber, string.Empty, pwd, verifcode);
	}
	
	private void onCloseClick(GameObject go)
	{
		Common.ui.ClosePopUpWinByName(winName);
	}

	public override void OnHide()
	{
		cool_time_tick = 0;
		cool_time = 0;
		isUpdateCool = false;
		m_btn_get_code.GetComponent<UIButton>().isEnabled = true;
		m_txt_code_cool.text = Lang.Get("m_get_code_tip");
		
		phonenumber = string.Empty;
		pwd = string.Empty;
	}
	
	/// <summary>
	/// Remaining time is 60 minus the seconds since the request, truncated toward zero: after 12.4
	/// s it is (int)47.6 = 47. After more than 59 s it truncates to 0 or below, so the button is
	/// re-enabled, the label restored and the tick cleared.
	/// </summary>
	private void setCoolTime()
	{
		cool_time = (int)(60 - ( Time.realtimeSinceStartup - cool_time_tick ) );
		if( cool_time > 0)
		{
			isUpdateCool = true;
			m_btn_get_code.GetComponent<UIButton>().isEnabled = false;
			m_txt_code_cool.text = MyTools.TimeFormat(cool_time);
		}
		else
		{
			cool_time_tick = 0;
			isUpdateCool = false;
			m_btn_get_code.GetComponent<UIButton>().isEnabled = true;
			m_txt_code_cool.text = Lang.Get("m_get_code_tip");
		}
	}
	
	/// <summary>
	/// Each frame recomputes the time from realtimeSinceStartup instead of decrementing a counter.
	/// Frame rate and Time.timeScale therefore do not change the cooldown length.
	/// </summary>
	void Update()
	{
		if( isUpdateCool )
		{
			if( cool_time > 0 )
			{
				setCoolTime();
			}
			else
			{
				isUpdateCool = false;
				cool_time_tick = 0;
				m_btn_get_code.GetComponent<UIButton>().isEnabled = true;
				m_txt_code_cool.text = Lang.Get("m_get_code_tip");
			}			
		}
	}

}
