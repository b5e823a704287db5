/*
 * Code-verification popup with a 60-second resend cooldown. Both buttons require the account field
 * to be an 11-digit string starting with 1. Get sends a code request; its success notification
 * stamps the send time and starts the countdown that Update refreshes each frame through
 * setCoolTime. OK sends the account and code for checking, and on success opens FindPwdPop and
 * closes itself.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Game.FrameWork.Interfaces;

public class GetCodePop : GWindow,INoticeResponder {

     public GameObject m_btn_close;
    public GameObject m_btn_get;
     public GameObject m_btn_ok;

     public UIInput m_input_acc;
     public UIInput m_input_code;
     public UILabel m_txt_code_cool;

    private InfoModel mInfoModel;
    /// <summary>
    /// Time of the last successful code request; 0 means none since the last clearInfo, which turns
    /// off the resend guard in onGetClick.
    /// </summary>
    private float lastSendtime;

    /// <summary>
    /// realtimeSinceStartup when the countdown began; setCoolTime measures the remaining seconds
    /// from it.
    /// </summary>
    private float cool_time_tick;
    private int cool_time;
    private bool isUpdateCool;

    private IList<string> _noticeList = new string[] { "mv_get_code_succ", "mv_fix_code_succ","mv_fix_code_fail"};

    private void Awake()
    {
        mInfoModel = (Common.facade.RetrieveModel("InfoModel") as InfoModel);
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_get).onClick = onGetClick;
        UIEventListener.Get(m_btn_ok).onClick = onOkClick;
    }

    private void onOkClick(GameObject go)
    {
        string code = m_input_code.value;
        if(code == string.Empty)
        {
            return;
        }
        string acc = m_input_acc.value;
        Regex reg = new Regex(@"^1\d{10}$");
        if (!reg.IsMatch(acc))
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("email_format_err_tip"));
            return;
        }
        mInfoModel.DoSubmitValidationAsk(acc, code);
    }

    private void setCoolTime()
    {
        // Remaining whole seconds, truncated toward zero: a start at 100.0 and a current time of
        // 112.4 give (int)47.6 = 47. After 60 s the value is 0 or negative, and the button is
        // re-enabled.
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

    private void Update()
    {
        // While the countdown runs, setCoolTime recomputes cool_time from the clock every frame;
        // the else branch runs only if cool_time was already non-positive while the flag was still
        // set.
        if(isUpdateCool){
            if (cool_time > 0)
            {
                setCoolTime();
            }else{
                isUpdateCool = false;
                cool_time_tick = 0;
                m_btn_get.GetComponent<UIButton>().isEnabled = true;
                m_txt_code_cool.text = Lang.Get("m_get_code_tip");
            }
        }
    }

    private void onGetClick(GameObject go)
    {
        string acc = m_input_acc.value;
        Regex reg = new Regex(@"^1\d{10}$");
        if (!reg.IsMatch(acc)) {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("email_format_err_tip"));
            return;
        }
        // Second guard beside the disabled button: blocks a request within 60 s of the last
        // success, unless lastSendtime is 0.
        if(Time.realtimeSinceStartup - lastSendtime < 60 && lastSendtime != 0){
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_code_less_time_tip"));
            return;
        }
        mInfoModel.DoGetValidationAsk(acc);
    }

    private void onCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    public System.Collections.Generic.IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(Game.FrameWork.Interfaces.INotification note)
    {
        switch (note.Type)
        {
            case "mv_get_code_succ":
                onGetCodeSucc();
                break;
            case "mv_fix_code_succ":
                onFixCodeSucc();
                break;
            case "mv_fix_code_fail":
                break;
        }
    }

    private void onFixCodeSucc()
    {
        Common.ui.OpenPopUpWindow("UI/Info/FindPwdPop");
        Common.ui.ClosePopUpWinByName(winName);
    }

    private void onGetCodeSucc()
    {
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_code_succ_tip"));
        lastSendtime = Time.realtimeSinceStartup;

        cool_time_tick = Time.realtimeSinceStartup;
        setCoolTime();
    }


    public override void OnHide()
    {
        clearInfo();
    }

    private void clearInfo()
    {
        // Only lastSendtime is reset; isUpdateCool and cool_time_tick keep their values across
        // hide and show.
        lastSendtime = 0;
        m_input_acc.value = string.Empty;
        m_input_code.value = string.Empty;
    }

    public override void OnShow(object data = null)
    {
        clearInfo();
    }
}
