/*
 * Finishes a password reset by SMS code for the login name received as show data. The get button
 * requests a code through JJSDKTool.getSmsCodeWithPhoneNumber and starts a 60-second cooldown,
 * which Update refreshes every frame through setCoolTime. The reset button checks the new password
 * and the code, then calls resetPasswordWithLoginName. SDK results come back as notices, and
 * NotifyHandler maps their codes to tips. Only a successful reset closes the window. OnHide clears
 * the login name and the cooldown, so the next show starts with the get button enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Game.FrameWork.Interfaces;

public class JJIOSFindPwdPop : GWindow,INoticeResponder
{
    public UIInput m_input_code;
    public UIInput m_input_newpwd;

    public GameObject m_btn_close;
    public GameObject m_btn_get;
    public GameObject m_btn_reset;

    public UILabel m_txt_phone;
    public UILabel m_txt_code_cool;
    public GameObject m_btn_topclose;

    /// <summary>
    /// realtimeSinceStartup at the last code request; reset to 0 when the cooldown ends.
    /// </summary>
    float cool_time_tick;
    /// <summary>
    /// Whole seconds left in the cooldown, recomputed from cool_time_tick rather than decremented.
    /// </summary>
    int cool_time;
    /// <summary>
    /// While true, Update keeps recalculating the cooldown each frame.
    /// </summary>
    bool isUpdateCool;

    private IList<string> _noticeList = new string[] { 
        "jj_ios_get_sms_code_finished",
        "jj_ios_reset_password_finished"
    };

    /// <summary>
    /// Set from OnShow data with the as operator, so it is null when the data is not a string.
    /// </summary>
    string loginname = string.Empty;

        void Awake()
    {
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_topclose).onClick = onCloseClick;
        UIEventListener.Get(m_btn_get).onClick = onGetClick;
        UIEventListener.Get(m_btn_reset).onClick = onResetClick;
    }





    private void onResetClick(GameObject go)
    {

        string newPWD = m_input_newpwd.value;

        // The checks run in order: empty password, then length under 6, then empty code. For
        // example, "abc12" has 5 characters and gets pwd_easy_tip before the code is looked at.
        if (newPWD == string.Empty)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pwd_none_tip"));
            return;
        }
        if (newPWD.Length < 6)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pwd_easy_tip"));
            return;
        }
        string code = m_input_code.value;

        if (code == string.Empty)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_code_none_tip"));
            return;
        }

        // The outcome arrives later as the jj_ios_reset_password_finished notice.
        JJSDKTool.resetPasswordWithLoginName(loginname, code, newPWD);
    }

    private void onGetClick(GameObject go)
    {
        // The cooldown starts at the click, without waiting for the SMS result, so the button
        // stays locked even when the request later reports an error.
        JJSDKTool.getSmsCodeWithPhoneNumber(loginname, 3);

        cool_time_tick = Time.realtimeSinceStartup;
        setCoolTime();

    }
    private void onCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }


    public IList<string> NotificationList()
    {
        return _noticeList;
    }


    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "jj_ios_get_sms_code_finished":
                // The notice body must be a boxed int, because the cast throws on any other type.
                onGetSmsCodeFinished((int)note.Body);
                break;
            case "jj_ios_reset_password_finished":
                onJJIOSResetPWDFinished((int)note.Body);
                break;
        }

    }


    private void onJJIOSResetPWDFinished(int rstcode)
    {
        switch (rstcode)
        {
            // Only success closes the popup; every failure leaves it open so the user can correct
            // the code or password and retry.
            case JJSDKToUnity.JJ_ACCOUNT_SUCCESS:
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_reset_pwd_succ"));//修改密码成功
                Common.ui.ClosePopUpWinByName(winName);
                break;
            case JJSDKToUnity.TK_RESULT_PWD_NEWPWD_ILLEGAL:
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_tk_result_pwd_newpwd_illegal));//新密码非法
                break;
            case JJSDKToUnity.TK_RESULT_PWD_SAME_PWD:
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_tk_result_pwd_same_pwd));
                break;
            case JJSDKToUnity.TK_RESULT_PWD_SMS_CODE_ERROR:
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_tk_result_login_sms_code_error));
                break;
            case JJSDKToUnity.TK_RESULT_PWD_LOGIN_NAME_NOT_EXIST:
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_tk_result_pwd_login_name_not_exist));
                break;
            case JJSDKToUnity.TK_RESULT_PWD_RESET_ERROR:
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_tk_result_pwd_reset_error));
                break;
            // Codes not listed here get the same generic reset error text as
            // TK_RESULT_PWD_RESET_ERROR.
            default:
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_tk_result_pwd_reset_error));
                break;
        }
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

    public override void OnShow(object data = null)
    {
        loginname = data as string;

        // The phone label comes from the account VO, not from the login name passed in.
        string acc = JJIOSAccountVO.jj_bind_account_phone;

        m_txt_phone.text = acc;
    }

    public override void OnHide()
    {
        loginname = string.Empty;
        // Cancels any running cooldown and restores the get button caption.
        cool_time_tick = 0;
        cool_time = 0;
        isUpdateCool = false;
        m_btn_get.GetComponent<UIButton>().isEnabled = true;
        m_txt_code_cool.text = Lang.Get("m_get_code_tip");
    }

    void setCoolTime()
    {
        // The int cast truncates toward zero. With a tick of 100.0 and a current time of 100.4,
        // the result is (int)59.6 = 59. At 159.5 it is (int)0.5 = 0, which ends the cooldown, so
        // the lock lasts just over 59 seconds.
        cool_time = (int)(60 - (Time.realtimeSinceStartup - cool_time_tick));
        if (cool_time > 0)
        {
            isUpdateCool = true;
            m_btn_get.GetComponent<UIButton>().isEnabled = false;
            m_txt_code_cool.text = MyTools.TimeFormat(cool_time);
        }
        else
        {
            cool_time_tick = 0;
            isUpdateCool = false;
            m_btn_get.GetComponent<UIButton>().isEnabled = true;
            m_txt_code_cool.text = Lang.Get("m_get_code_tip");
        }
    }

    void Update()
    {
        if (isUpdateCool)
        {
            // Recomputing from the stored tick each frame keeps the countdown tied to real time,
            // whatever the frame rate.
            if (cool_time > 0)
            {
                setCoolTime();
            }
            else
            {
                isUpdateCool = false;
                cool_time_tick = 0;
                m_btn_get.GetComponent<UIButton>().isEnabled = true;
                m_txt_code_cool.text = Lang.Get("m_get_code_tip");
            }
        }
    }
}
