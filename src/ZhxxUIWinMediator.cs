/*
 * Runs the account info window in one of two modes, chosen by Common.is_use_jjios_account. The JJ
 * SDK mode handles phone upgrade of an unregistered account and opens the recovery popup. The
 * other mode goes through InfoModel to bind a phone with a code and to change the password.
 * setRoleInfo picks which panels are visible from the login type and isBindAcc, then calls
 * updateInfo to fill the name, avatar, frame, id and account labels. The window registers as a
 * notice responder on show and removes itself on hide. Results arrive in NotifyHandler, and
 * several of them rerun setRoleInfo. Update advances two independent 60-second cooldowns, one per
 * code button.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Game.FrameWork.Interfaces;

public class ZhxxUIWinMediator : GWindow ,INoticeResponder {
	#region INSPECTOR
	
	public UITexture m_t_avatar;
	public UILabel m_txt_name;
	public UILabel m_txt_id;
	public UILabel m_txt_mail;
	public UIInput m_input_email;
	public UIInput m_input_pwd;
	public UIInput m_input_r_pwd;
	public UIInput m_input_old_pwd;
	public UIInput m_input_bind_pwd;

    public UIInput m_input_code_pwd;

	public GameObject m_btn_change;
	public GameObject m_btn_save;
	public GameObject m_btn_pwd;
	public GameObject m_go_bind;
	public GameObject m_go_binded;
	public GameObject m_btn_get_code;
	public UILabel m_txt_code_cool;
	public UILabel m_txt_title ;
    public GameObject m_go_sys;
    public GameObject m_btn_change_binded;

    #endregion
	
	/// <summary>
	/// Fetched by name from the facade in Awake and used by the bind, password and display paths;
	/// the as cast leaves it null if the model is not an InfoModel.
	/// </summary>
	private InfoModel mInfoModel;

    public GameObject m_jj_binded;
    public GameObject m_jj_binding;

    public GameObject m_other_binded;
    public GameObject m_other_binding;


    public GameObject m_jj_czma;



    public UIInput m_jj_input_email;
    public UIInput m_jj_input_pwd;
    public UIInput m_jj_input_code;
    public GameObject m_jj_UpRegister;
    public GameObject m_jj_getcode;
    public GameObject m_jj_changeacc;
    public UILabel m_jj_txt_cool;

    public UITexture m_s_avatar_k;


    public UILabel m_txt_jj_acc;
    public UILabel m_txt_jj_pwd;

    
    public GameObject m_title_go;


    /// <summary>
    /// phonenumber and pwd are written by several click handlers, and onJJUpRegsiterSucc reads them
    /// to log in after an upgrade. They must still hold the upgrade values when that notice
    /// arrives, and a later save click overwrites them.
    /// </summary>
    string phonenumber = string.Empty;
    string pwd = string.Empty;


    private void Awake() {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		UIEventListener.Get(m_btn_change).onClick = onChangeClick;
		UIEventListener.Get(m_btn_save).onClick = onSaveClick;
        UIEventListener.Get(m_btn_pwd).onClick = onPwdClick;
        UIEventListener.Get(m_btn_get_code).onClick = onGeCodeClick;

        UIEventListener.Get(m_btn_change_binded).onClick = onChangeBindedClick;


        UIEventListener.Get(m_jj_UpRegister).onClick = onJJUpRegisterClick;
        UIEventListener.Get(m_jj_getcode).onClick = onJJGetCodeClick;
        UIEventListener.Get(m_jj_czma).onClick = onCzmaClick;

        // The JJ change-account button shares onChangeClick, which picks the popup by mode.
        UIEventListener.Get(m_jj_changeacc).onClick = onChangeClick;
    }

    private void onCzmaClick(GameObject go)
    {
        // Null data is passed because the recovery popup reads the login name from JJIOSAccountVO
        // itself.
        Common.ui.OpenPopUpWindow("UI/JJIOS/JJIOSFindPwdGetCodePop", null, true);
    }


    private void onJJGetCodeClick(GameObject go)
    {
        phonenumber = m_jj_input_email.value;
        // The pattern accepts exactly 11 digits starting with 1. "13800000000" passes, while a
        // 10-digit number or one with a "+86" prefix fails.
        Regex REGEX_PHONE = new Regex("^1\\d{10}$");
        if (!REGEX_PHONE.IsMatch(phonenumber))
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("email_format_err_tip"));
            return;
        }

        // The JJ cooldown starts at the click, without waiting for the
        // jj_ios_get_sms_code_finished notice.
        JJSDKTool.getSmsCodeWithPhoneNumber(phonenumber,2);
        jj_cool_time_tick = Time.realtimeSinceStartup;
        setJJCoolTime();
    }

    private void onJJUpRegisterClick(GameObject go)
    {
        phonenumber = m_jj_input_email.value;
        pwd = m_jj_input_pwd.value;
        string code = m_jj_input_code.value;

        // Any empty field gets the generic tip first. After that, the phone must match the
        // 11-digit pattern and the password needs at least 6 characters.
        if (phonenumber == string.Empty || pwd == string.Empty || code == string.Empty)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_error_none_tip));
            return;
        }

        Regex REGEX_PHONE = new Regex("^1\\d{10}$");
        if (!REGEX_PHONE.IsMatch(phonenumber))
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("email_format_err_tip"));
            return;
        }

        if (pwd == string.Empty)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pwd_none_tip"));
            return;
        }

        if (pwd.Length < 6)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pwd_easy_tip"));
            return;
        }

        if (code == string.Empty)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_code_none_tip"));
            return;
        }

        // Upgrades the current JJ account identified by jj_account_uid. The result comes back as
        // the jj_ios_upgrade_finished notice.
        JJSDKTool.upgradeNonRegAccountWithPhoneNumber(phonenumber, JJIOSAccountVO.jj_account_uid, string.Empty, pwd, code);
        
    }



    private void setJJCoolTime()
    {
        // This uses the same truncating formula as setCoolTime but with its own fields, so the two
        // code buttons never share a countdown.
        jj_cool_time = (int)(60 - (Time.realtimeSinceStartup - jj_cool_time_tick));
        if (jj_cool_time > 0)
        {
            jj_isUpdateCool = true;
            m_jj_getcode.GetComponent<UIButton>().isEnabled = false;
            m_jj_txt_cool.text = MyTools.TimeFormat(jj_cool_time);
        }
        else
        {
            jj_cool_time_tick = 0;
            jj_isUpdateCool = false;
            m_jj_getcode.GetComponent<UIButton>().isEnabled = true;
            m_jj_txt_cool.text = Lang.Get("m_get_code_tip");
        }
    }

    private void onChangeBindedClick(GameObject go)
    {
        // Unbinding is handed to a separate popup with no data.
        Common.ui.OpenPopUpWindow("UI/Info/RemoveBindCodePop",null,true);

    }

    private void onGeCodeClick(GameObject go)
    {
        // The field named email actually holds a phone number, and it is checked against the same
        // 11-digit pattern.
        string email = m_input_email.value;

        Regex REGEX_PHONE = new Regex("^1\\d{10}$");
        
        if (!REGEX_PHONE.IsMatch(email))
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("email_format_err_tip"));
            return;
        }

        // Unlike the JJ button, this cooldown starts only when the model posts
        // mv_bind_validation_succ (see onGetCodeSucc).
        mInfoModel.DoBindValidationAsk(email);
    }

    private void setCoolTime() {
        // Example: a code requested at 30.0 and checked at 45.7 gives (int)44.3 = 44 seconds left.
        cool_time = (int)( 60 - (Time.realtimeSinceStartup - cool_time_tick));
		if(cool_time > 0){
			isUpdateCool = true;
			m_btn_get_code.GetComponent<UIButton>().isEnabled = false;
			m_txt_code_cool.text = MyTools.TimeFormat(cool_time);
		}else{
			cool_time_tick = 0;
			isUpdateCool = false;
			m_btn_get_code.GetComponent<UIButton>().isEnabled = true;
			m_txt_code_cool.text = Lang.Get("m_get_code_tip");
		}
    }

    private void onPwdClick(GameObject go)
    {
        pwd = m_input_bind_pwd.value;
        string old_pwd = m_input_old_pwd.value;

        // Both the old and the new password must be non-empty; on success the model posts
        // mv_change_pwd_succ.
        if (pwd == string.Empty || old_pwd == string.Empty)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pwd_none_tip"));
            return;
        }

        mInfoModel.DoChangePwdAsk(old_pwd, pwd);
    }

    private void onSaveClick(GameObject go)
    {
        phonenumber = m_input_email.value;
        pwd = m_input_pwd.value;
        string r_pwd = m_input_r_pwd.value;
		string code  = m_input_code_pwd.value;

        // Checks run in order: phone format, empty password, password equal to its repeat, then a
        // non-empty code.
        Regex REGEX_PHONE = new Regex("^1\\d{10}$");
        if (!REGEX_PHONE.IsMatch(phonenumber))
        {
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("email_format_err_tip"));
            return;
        }

        if (pwd == string.Empty)
        {
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pwd_none_tip"));
            return;
        }

        if (pwd != r_pwd)
        {
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pwd_rpwd_err_tip"));
            return;
        }

        if (code == string.Empty)
        {
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_code_none_tip"));
			return;
		}

        // PlayerPrefs.GetString returns an empty string when the key is absent, and that value
        // goes to the model unchanged.
        string accId = PlayerPrefs.GetString("accId");

        mInfoModel.DoBindRoleAsk(accId, phonenumber, pwd, code);
    }

    private void onChangeClick(GameObject go)
    {
        // JJ mode switches accounts through the JJ login popup; the other mode opens the
        // account-id change popup.
        if (Common.is_use_jjios_account)
        {
            Common.ui.OpenPopUpWindow("UI/JJIOS/JJIOSLoginPop", null, true);
            return;
        }
        
        Common.ui.OpenPopUpWindow("UI/Info/ChangeAccIdPop", null, true);
        
    }

    public  IList<string> NotificationList() {
        return _noticeList;
    }

    /// <summary>
    /// These are the notices delivered to NotifyHandler while the window is registered between
    /// OnShow and OnHide.
    /// </summary>
    private IList<string> _noticeList = new string[]
    {
        "jj_ios_upgrade_finished",
        "mv_bind_role_succ",
        "mv_change_pwd_succ",
        "mv_bind_validation_succ",
        "mv_send_new_accountid_code_succ",
        "jj_ios_get_sms_code_finished",
        "jj_ios_info_ref"
    };

    public void NotifyHandler(INotification note) {
        switch (note.Type) {
            case "jj_ios_upgrade_finished":
                onJJIOSUpdateRegsiterFinished((int)note.Body);
                break;
            case "mv_bind_role_succ":
                // The flag is set before the refresh so setRoleInfo and updateInfo already show
                // the bound panels and title.
                mInfoModel.selfRoleVO.isBindAcc = true;
                onBindRoleSucc();
                break;
            case "mv_change_pwd_succ":
                onPwdSucc();
                break;
            case "mv_bind_validation_succ":
                onGetCodeSucc();
                break;
            case "mv_send_new_accountid_code_succ":
                onsendNewAccountIdSucc();
                break;       
            case "jj_ios_get_sms_code_finished":
                onGetSmsCodeFinished((int)note.Body);
                break;
            case "jj_ios_info_ref":
                // An info refresh reuses the bind-success path, which clears the password inputs
                // and redraws the panels.
                onBindRoleSucc();
                break;  
        }
    }

    private void onJJIOSUpdateRegsiterFinished(int rstcode)
    {
        switch (rstcode)
        {
            case JJSDKToUnity.BACK_ERR:
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_back_err));
                break;
            case JJSDKToUnity.JJ_ACCOUNT_SUCCESS:
                onJJUpRegsiterSucc();
                break;
            case JJSDKToUnity.TK_RESULT_UPGRADE_PWD_ILLEGAL:
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_tk_result_usrreg_pwd_illegal));
                break;//密码非法
            case JJSDKToUnity.TK_RESULT_UPGRADE_LOGINNAME_ALREADY_EXIST:
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_tk_result_usrreg_loginname_already_exist));
                break;//登录名已存在
            case JJSDKToUnity.TK_RESULT_UPGRADE_VERIFYCODE_ERROR:
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_tk_result_login_sms_code_error));
                break;//短信验证码错误
            case JJSDKToUnity.TK_RESULT_UPGRADE_VERIFYCODE_INVALID:
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_tk_result_login_verifycode_invalid));
                break;//验证码失效
            case JJSDKToUnity.TK_RESULT_UPGRADE_LOGINNAME_ILLEGAL:
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_tk_result_login_loginname_illegal));
                break;//登录名非法
            // Any code not listed, including unknown ones, gets the generic upgrade error tip.
            default:
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_tk_result_upgrade_error));
                break;
        }
    }

    private void onJJUpRegsiterSucc()
    {
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_tk_result_upgrade_succ));
        // The flag is cleared, then the SDK logs in directly with the phone and password kept from
        // the upgrade click.
        JJIOSAccountVO.isSendToServer = false;

        //直接登录
        JJSDKTool.loginWithPhoneNumeber(phonenumber, pwd);

    }

    private void onGetSmsCodeFinished(int rstcode)
    {
        if (rstcode != JJSDKToUnity.JJ_ACCOUNT_SUCCESS)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_tk_result_get_sms_code_error));//获取短信验证码错误
        }
        else
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_code_succ_tip"));
        }
    }

    private void onsendNewAccountIdSucc()
    {
      
        setRoleInfo();
    }

    private void onGetCodeSucc() {
        // The cooldown starts when the model confirms the code was sent, so a failed request never
        // locks the button.
        cool_time_tick = Time.realtimeSinceStartup;
        setCoolTime();
		Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_code_succ_tip"));
    }

    private void onPwdSucc() {
        // All four password inputs are cleared, including the bind fields, so no entered password
        // stays visible.
        m_input_pwd.value = string.Empty;
        m_input_bind_pwd.value = string.Empty;
        m_input_old_pwd.value = string.Empty;
        m_input_r_pwd.value = string.Empty;
		Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pwd_change_succ"));
    }

    private void onBindRoleSucc() {
        m_input_bind_pwd.value = string.Empty;
        m_input_pwd.value = string.Empty;
        m_input_old_pwd.value = string.Empty;
        m_input_r_pwd.value = string.Empty;

        setRoleInfo();
    }

    private void updateInfo() {
		m_txt_name.text = mInfoModel.selfRoleVO.nick;
		// A non-empty custom head id is downloaded asynchronously; otherwise the built-in icon for
		// headId is loaded, and the avatar is only activated in that callback.
		if(mInfoModel.selfRoleVO.diyHeadId != string.Empty) {
			Common.imgDownload.SetAsyncImage(mInfoModel.selfRoleVO.diyHeadId,m_t_avatar,2);
		} else {
			Common.res.GetHeadIconPicId(mInfoModel.selfRoleVO.headId,(Object asset) =>
			{
				m_t_avatar.GetComponent<UITexture>().mainTexture=asset as Texture;
				m_t_avatar.gameObject.SetActive(true);
			});	
		}

        Common.res.GetHeadKuang(mInfoModel.selfRoleVO.avatar_k, (Object asset) =>
         {
             m_s_avatar_k.mainTexture = asset as Texture;
             m_s_avatar_k.gameObject.SetActive(false);
             m_s_avatar_k.gameObject.SetActive(true);
         });
		
		m_txt_id.text = mInfoModel.selfRoleVO.roleId.ToString();
		m_txt_mail.text = string.Empty;

        // The JJ labels and the mail label are cleared first, so each branch below only fills what
        // applies to its mode.
        m_txt_jj_acc.text = string.Empty;
        m_txt_jj_pwd.text = string.Empty;
		if (Common.is_use_jjios_account)
        {
            // Login type 1 is the same registered test that setRoleInfo uses for is_reged. A
            // registered JJ account shows its display name, a fixed "******" password placeholder
            // and the second title, shifted 40 units right.
            if (JJIOSAccountVO.jj_account_login_type == 1)
            {
                string acc = JJIOSAccountVO.jj_account_loginname;
                m_txt_jj_acc.text = JJIOSAccountVO.showLoginName(acc);
                m_txt_jj_pwd.text = "******";
                
                m_txt_title.text = Lang.Get("zhxx_title_2");

                m_title_go.transform.localPosition = new Vector3(40, 0, 0);

            }
            else
            {
                m_txt_title.text = Lang.Get("zhxx_title_1");

                m_title_go.transform.localPosition = new Vector3(0, 0, 0);
            }
        }
        else
        {
            if (mInfoModel.selfRoleVO.isBindAcc)
            {

                // In the other mode a bound account shows the stored accId in display form.
                string loginacc = PlayerPrefs.GetString("accId");

                m_txt_mail.text = JJIOSAccountVO.showLoginName(loginacc);
                m_txt_title.text = Lang.Get("zhxx_title_2");
            }
            else
            {
                m_txt_title.text = Lang.Get("zhxx_title_1");
            }
        }

    }

    public override void OnShow(object data = null) {
        // Registering here, and removing in OnHide, limits notice handling to the time the window
        // is shown.
        Common.facade.RegisterResponder(this);

        setRoleInfo();
    }

    private void setRoleInfo()
    {

        // is_reged only matters together with Common.is_use_jjios_account. For example, JJ mode
        // with login type 1 shows the bound and JJ-bound panels and hides the change button. In
        // the other mode, is_reged && false is false, so the change button stays visible and the
        // panels follow isBindAcc.
        bool is_reged = JJIOSAccountVO.jj_account_login_type == 1;

        if (Common.is_use_jjios_account)
        {
            m_go_binded.SetActive(is_reged);
            m_go_bind.gameObject.SetActive(!is_reged);
        }
        else
        {
            m_go_binded.SetActive(mInfoModel.selfRoleVO.isBindAcc);
            m_go_bind.gameObject.SetActive(!mInfoModel.selfRoleVO.isBindAcc);
        }

        m_jj_binded.SetActive(is_reged && Common.is_use_jjios_account);
        m_jj_binding.SetActive(!is_reged && Common.is_use_jjios_account);

        m_other_binded.SetActive(mInfoModel.selfRoleVO.isBindAcc && (!Common.is_use_jjios_account));
        m_other_binding.SetActive(!mInfoModel.selfRoleVO.isBindAcc && (!Common.is_use_jjios_account));

        m_btn_change.SetActive(!(is_reged && Common.is_use_jjios_account));

        updateInfo();

    }

    public override void OnHide() {
        Common.facade.RemoveResponder(this);

        // Clearing the bind and password inputs on hide means reopening the window starts with
        // empty fields.
        m_input_pwd.value = string.Empty;
        m_input_bind_pwd.value = string.Empty;
        m_input_old_pwd.value = string.Empty;
		m_input_r_pwd.value = string.Empty;
		m_input_email.value =string.Empty;
    
		m_input_code_pwd.value = string.Empty;
    }

    private void Update() {
		// The two cooldowns are checked separately, so both can run at once, each recomputed from
		// its own tick.
		if (isUpdateCool)
        {
			if(cool_time > 0){
				setCoolTime();
			}else{
				isUpdateCool = false;
				cool_time_tick = 0;
				m_btn_get_code.GetComponent<UIButton>().isEnabled = true;
				m_txt_code_cool.text = Lang.Get("m_get_code_tip");
			}
        }

        if (jj_isUpdateCool)
        {
            if (jj_cool_time > 0)
            {
                setJJCoolTime();
            }
            else
            {
                jj_isUpdateCool = false;
                jj_cool_time_tick = 0;
                m_jj_getcode.GetComponent<UIButton>().isEnabled = true;
                m_jj_txt_cool.text = Lang.Get("m_get_code_tip");
            }
        }
    }

    /// <summary>
    /// Cooldown state for the bind-code button: the request time, the seconds left, and whether
    /// Update should refresh it.
    /// </summary>
    float cool_time_tick;
    int cool_time;
    bool isUpdateCool;

    /// <summary>
    /// The same cooldown state for the JJ get-code button, kept apart from the fields above.
    /// </summary>
    float jj_cool_time_tick;
    int jj_cool_time;
    bool jj_isUpdateCool;
}
