/*
 * Runs a popup that collects an 11-digit account string and a verification code. The get-code
 * button sends a request, and only when InfoModel's success notice comes back does a 60-second
 * cooldown start. During the cooldown the button is disabled and the remaining seconds are shown,
 * refreshed every frame. The OK button checks both fields and submits them. Its success notice
 * shows a tip and closes the popup.
 */
using Game.FrameWork.Interfaces;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class NewUserGetCodePop : GWindow,INoticeResponder
{
    public UIInput m_input_code;
    public UIInput m_input_acc;
    public GameObject m_btn_ok;
    public GameObject m_btn_get_code;
    public GameObject m_btn_close;
    public UILabel m_txt_code_cool;
    /// <summary>
    /// Holds the realtimeSinceStartup value at which the cooldown began, and is reset to 0 when the
    /// cooldown ends.
    /// </summary>
    private float cool_time_tick = 0;
    private int cool_time = 0;
    /// <summary>
    /// Gates Update, so the countdown is recomputed each frame only while a cooldown is running.
    /// </summary>
    private bool isUpdateCool = false;
    private InfoModel mInfoModel;

    private IList<string> _noticeList = new string[] { "mv_send_new_account_id_succ", "mv_send_new_accountid_code_succ" };
    void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_ok).onClick = onOKClick;
        UIEventListener.Get(m_btn_get_code).onClick = onCodeClick;

    }

    void onCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    void onCodeClick(GameObject go)
    {
        string temp_name = m_input_acc.value;
        // Accepts only "1" followed by exactly ten digits. "10000000000" passes, while a leading
        // "+", spaces or a twelfth digit fail.
        Regex reg = new Regex(@"^1\d{10}$");
        if (!reg.IsMatch(temp_name))
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("email_format_err_tip"));
             return;
        }
        mInfoModel.DoSendNewAccountIdAsk(temp_name);
    }

    void onOKClick(GameObject go)
    {
        string temp_name = m_input_acc.value;
        string temp_pwd = m_input_code.value;
        Regex reg = new Regex(@"^1\d{10}$");
        if (!reg.IsMatch(temp_name))
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("email_format_err_tip"));
            return;
        }
        // Only an exactly empty code is rejected. A code of spaces is submitted as it is.
        if (temp_pwd == string.Empty)
        {

            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_code_none_tip"));
            return;
        }
        mInfoModel.DoSendNewAccountIdCodeAsk(temp_name, temp_pwd);
    }



    public IList<string> NotificationList()
    {

        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            // The two notice names differ only by an underscore and route to handlers whose names
            // differ only in case. The first starts the cooldown, and the second finishes the
            // flow.
            case "mv_send_new_account_id_succ":
                onSendNewAccountIdSucc();
                break;
            case "mv_send_new_accountid_code_succ":
                onsendNewAccountIdSucc();
                break;
        }
    }

    void onsendNewAccountIdSucc()
    {
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_change_account_succ_tip"));
        Common.ui.ClosePopUpWinByName(winName);

    }
    #region cool
    private void setCoolTime()
    {
        // Works from real time, so the countdown keeps running when timeScale is changed. For
        // example, with the tick at 100.0 and the time now 112.4, the result is 60 - 12.4 = 47.6,
        // truncated to 47. At 159.5 it gives 0, so the else branch runs.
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

    private void onSendNewAccountIdSucc()
    {
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_code_succ_tip"));
        // The cooldown start time is taken when the server confirms the code was sent, not when
        // the button is clicked.
        cool_time_tick = Time.realtimeSinceStartup;
        setCoolTime();
    }
}
