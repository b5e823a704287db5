/*
 * A registration popup takes an 11-digit account string, a password, a nickname and a verification
 * code. The get-code button sends a validation request, and its success notice starts a 60-second
 * cooldown driven by Update. The nickname field is filled by a nickname request made on show and
 * on refresh, and the reply arrives as a notice. The create button submits only once until a
 * success or failure notice arrives; on success the popup runs a login check and closes.
 */
using Game.FrameWork.Interfaces;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class RegisterPop : GWindow, INoticeResponder
{
    public UIInput m_input_email;
    public UIInput m_input_pwd;
    public UIInput m_input_nick;
    public UIInput m_input_code;
    public GameObject m_btn_create;
    public GameObject m_btn_close;
    public GameObject m_btn_ref;
    public GameObject m_btn_get_code;
    public UILabel m_txt_code_cool;
    private float cool_time_tick = 0;
    private int cool_time = 0;
    private bool isUpdateCool = false;
    private InfoModel mInfoModel;
    /// <summary>
    /// Blocks repeated create requests. It is set false after a request is sent and set true again
    /// only by mv_create_role_succ or mv_create_role_fail.
    /// </summary>
    private bool cancreate = true;
    /// <summary>
    /// Keeps the last password read by onCreateClick as a field, not as a local.
    /// </summary>
    private string pwd = string.Empty;
    private IList<string> _noticeList = new string[] { "mv_create_role_succ", "mv_create_role_fail", "mv_get_nickname_succ", "mv_register_validation_succ" };
    void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_create).onClick = onCreateClick;
        UIEventListener.Get(m_btn_ref).onClick = onRefClick;
        UIEventListener.Get(m_btn_get_code).onClick = onGeCodeClick;
    }

    void onGeCodeClick(GameObject go)
    {
        string temp_email = m_input_email.value;
        // Same rule as the create check: "1" plus exactly ten digits.
        Regex reg = new Regex(@"^1\d{10}$");
        if (!reg.IsMatch(temp_email))
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("email_format_err_tip"));
            return;
        }
        mInfoModel.DoRegisterValidationAsk(temp_email);
    }

    #region cool
    private void setCoolTime()
    {
        // Uses the same arithmetic as the other code popups. A tick of 200.0 read at 230.9 gives
        // (int)29.1 = 29 seconds left.
        cool_time = (int)(60 - (Time.realtimeSinceStartup - cool_time_tick));
        if (cool_time > 0)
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

    void Update()
    {
        // While a cooldown runs, setCoolTime is called every frame to recompute the remaining
        // seconds. Once cool_time is no longer positive, the button and its label are restored.
        if (isUpdateCool)
        {
            if (cool_time > 0)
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
    #endregion

    void onRefClick(GameObject go)
    {
        // Refreshing does not change the field directly. It sends a new request, and the field is
        // updated when mv_get_nickname_succ arrives.
        setNick();
    }

    void onCreateClick(GameObject go)
    {
        // While a request is pending, clicks are ignored silently, with no tip shown.
        if (!cancreate)
        {
            return;
        }
        string temp_email = m_input_email.value;
        pwd = m_input_pwd.value;
        string temp_nick = m_input_nick.value;
        string temp_code = m_input_code.value;
        // The first field is checked against "1" plus exactly ten digits. Checks run in field
        // order and stop at the first failure, so only one tip is shown.
        Regex reg = new Regex(@"^1\d{10}$");
        if (!reg.IsMatch(temp_email))
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("email_format_err_tip"));
            return;
        }
        if (pwd == string.Empty)
        {

            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pwd_none_tip"));
            return;
        }
        // Reads the nickname field again instead of temp_nick. Both hold the same value at this
        // point.
        if (m_input_nick.value == string.Empty)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("nick_none_tip"));
            return;
        }
        if (temp_code == string.Empty)
        {

            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_code_none_tip"));
            return;
        }
        // cancreate is cleared only after the request is sent, so any failed validation above
        // leaves the button usable.
        mInfoModel.DoCreateRoleAsk(temp_email, pwd, temp_nick, 1, Common.devId, temp_code);
        cancreate = false;
    }



    void onCloseClick(GameObject go)
    {
        // Closing before a successful login quits the application instead of only closing the
        // popup.
        if (!Common.isLoginSucc)
        {
            Application.Quit();
            return;
        }
        Common.ui.ClosePopUpWinByName("UI/Info/RegisterPop");
    }

    public IList<string> NotificationList()
    {

        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "mv_create_role_succ":
                onCreateRoleSucc();
                break;
            case "mv_create_role_fail":
                // A failed create only re-enables the button. The entered fields are kept so they
                // can be corrected.
                cancreate = true;
                break;
            case "mv_get_nickname_succ":
                // The body is cast with as, so a body that is not a string writes null into the
                // nickname field.
                onGetNickNameSucc(note.Body as string);
                break;
            case "mv_register_validation_succ":
                onGetCodeSucc();
                break;
        }
    }

    private void onGetCodeSucc()
    {
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_code_succ_tip"));
        cool_time_tick = Time.realtimeSinceStartup;
        setCoolTime();

    }
    void onGetNickNameSucc(string nick)
    {
        this.m_input_nick.value = nick;
    }

    void onCreateRoleSucc()
    {
        // Runs the login check, then re-enables create and closes this popup.
        mInfoModel.checkLogin(false);
        cancreate = true;
        Common.ui.ClosePopUpWin(this.gameObject);
    }

    public override void OnShow(object data = null)
    {
        // Clears the account, password and nickname fields but not the code field, then asks for a
        // fresh suggested nickname.
        m_input_email.value = string.Empty;
        m_input_pwd.value = string.Empty;
        m_input_nick.value = string.Empty;
        setNick();
    }

    void setNick()
    {
        mInfoModel.DoGetNicknameAsk();
    }

    /// <summary>
    /// Nothing is reset on hide, so cancreate and any typed code remain for the next show.
    /// </summary>
    public override void OnHide()
    {
    }
}
