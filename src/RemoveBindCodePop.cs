/*
 * One step of a rebind flow. The get-code button requests an unbind code without any input, and
 * when the confirmation notice arrives the same 60-second cooldown starts. Submitting a non-empty
 * code waits for mv_send_remove_bind_code_succ, then opens NewUserGetCodePop and closes this
 * popup.
 */
using Game.FrameWork.Interfaces;
using System;
using System.Collections.Generic;
using UnityEngine;

public class RemoveBindCodePop : GWindow ,INoticeResponder
{
    public UIInput m_input_code;
    public GameObject m_btn_next;
    public GameObject m_btn_get_code;
    public GameObject m_btn_close;
    public UILabel m_txt_code_cool;
    private float cool_time_tick = 0;
    private int cool_time = 0;
    private bool isUpdateCool = false;
    private InfoModel mInfoModel;
    private IList<string> _noticeList = new string[] { "mv_get_remove_bind_code_succ", "mv_send_remove_bind_code_succ" };
    void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_next).onClick = onNextClick;
        UIEventListener.Get(m_btn_get_code).onClick = onCodeClick;

    }

    void onCodeClick(GameObject go)
    {

        // The request carries no input. The button is disabled only later, by setCoolTime, once
        // the success notice comes back.
        mInfoModel.DoGetRemoveBindCodeAsk();
    }

    void onNextClick(GameObject go)
    {
   
        string temp_pwd = m_input_code.value;
  
        // Only an exactly empty code is blocked. There is no format check, unlike the account
        // field in the other popups.
        if (temp_pwd == string.Empty)
        {

            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_code_none_tip"));
            return;
        }
        mInfoModel.DoSendRemoveBindCodeAsk(temp_pwd);
    }

  

    void onCloseClick(GameObject go)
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
            case "mv_get_remove_bind_code_succ":
                onGetRemoveCodeSucc();
                break;
            case "mv_send_remove_bind_code_succ":
                onSendRemoveBindCodeSucc();
                break;
        }
    }


    private void onSendRemoveBindCodeSucc()
    {
        // The next popup is opened before this one is closed by name.
        Common.ui.OpenPopUpWindow("UI/Info/NewUserGetCodePop", null, true);
        Common.ui.ClosePopUpWinByName(winName);
    }


    #region cool
    private void setCoolTime()
    {
        // Starting from the tick set in onGetRemoveCodeSucc, a check 5.2 seconds later gives
        // (int)54.8 = 54. The button stays disabled until this value reaches 0.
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

    private void onGetRemoveCodeSucc()
    {
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_code_succ_tip"));
        // The cooldown start time is taken from real time when the success notice arrives.
        cool_time_tick = Time.realtimeSinceStartup;
        setCoolTime();
    }
}
