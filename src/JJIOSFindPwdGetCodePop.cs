/*
 * Starts password recovery by checking whether an account has a bound phone. OnShow fills
 * loginname with the current account's login name and shows its display form in the input. The
 * next button sends that name to JJSDKTool.queryBindMobileNumber. The "query bind finished" notice
 * then opens either the not-bound popup or the reset popup with the same name, and closes this
 * window. loginname is shared by OnShow, onOkClick and the notice handler, and is cleared on hide.
 */
using UnityEngine;
using System.Collections;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;

public class JJIOSFindPwdGetCodePop : GWindow, INoticeResponder
{

    public UIInput m_input_acc;
    public GameObject m_btn_close;
    public GameObject m_btn_next;
    public GameObject m_btn_topclose;

    void Awake()
    {
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_topclose).onClick = onCloseClick;
        UIEventListener.Get(m_btn_next).onClick = onOkClick;
    }

    private IList<string> _noticeList = new string[] {
        "jj_ios_query_bind_mobile_number_finished"
    };

    string loginname = string.Empty;

    public IList<string> NotificationList() {
        return _noticeList;
    }

    public void NotifyHandler(INotification note) {
        switch (note.Type) {
            case "jj_ios_query_bind_mobile_number_finished":
                onIOSQueryBindFinished((int)note.Body);
                break;      
        }
    }

    private void onIOSQueryBindFinished(int rst)
    {
        // Any nonzero result goes to the not-bound popup; only 0 continues to the SMS reset popup.
        if (rst != 0)
        {
            Common.ui.OpenPopUpWindow("UI/JJIOS/JJIOSFindPwdNotBindPop", loginname, true);
        }
        else
        {
            Common.ui.OpenPopUpWindow("UI/JJIOS/JJIOSFindPwdPop", loginname, true);
        }

        Common.ui.ClosePopUpWinByName(winName);

    }


    private void onCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }


    private void onOkClick(GameObject go)
    {
        // The input holds the display form of loginname, so the raw name is kept while the text is
        // unedited; copying the field back would replace the raw name with its display form.
        if (m_input_acc.value != JJIOSAccountVO.showLoginName(loginname))
        {
            loginname = m_input_acc.value;
        }
      
        // An empty name, whether typed or never set, stops here before any SDK query.
        if (loginname == string.Empty)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("email_format_err_tip"));
            return;
        }

        JJSDKTool.queryBindMobileNumber(loginname);
    }

    private void setnext()
    {
        Common.ui.OpenPopUpWindow("UI/JJIOS/JJIOSFindPwdPop",null,true);
        Common.ui.ClosePopUpWinByName(winName);
    }

    public override void OnHide()
    {
        loginname = string.Empty;
    }

    public override void OnShow(object data = null)
    {
        loginname = JJIOSAccountVO.jj_account_loginname;
        m_input_acc.value = JJIOSAccountVO.showLoginName(loginname);
    }
}
