/*
 * Password reset popup. The OK button checks both fields locally, then sends the password through
 * InfoModel. On the reset-success notification it shows a tip and closes; the close button also
 * closes it. Inputs are cleared on both show and hide, so an earlier entry never reappears.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
public class FindPwdPop : GWindow, INoticeResponder
{
    public UIInput m_input_pwd;
    public UIInput m_input_r_pwd;
    public GameObject m_btn_ok;
    public GameObject m_btn_close;

    private InfoModel mInfoModel;

    private IList<string> _noticeList = new string[] { "mv_reset_pwd_succ" };

    private void Awake()
    {
        mInfoModel = (Common.facade.RetrieveModel("InfoModel") as InfoModel);
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_ok).onClick = onOkClick;
    }

    private void onOkClick(GameObject go)
    {
        string pwd = m_input_pwd.value;
        string rpwd = m_input_r_pwd.value;
        // An empty first field is rejected before the two fields are compared, so two empty fields
        // cannot pass as a match.
        if(pwd == string.Empty){
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pwd_none_tip"));
            return;
        }
        if (pwd != rpwd)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pwd_rpwd_err_tip"));
            return;
        }
        // Reached only when pwd is non-empty and both fields are identical; the outcome is handled
        // through the mv_reset_pwd_succ notification.
        mInfoModel.DoSubmitPasswordAsk(pwd);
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
            case "mv_reset_pwd_succ":
                onResetPwdSucc();
                break;
        }
    }

    private void onResetPwdSucc()
    {
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_reset_pwd_succ"));
        Common.ui.ClosePopUpWinByName(winName);
    }

  

    public override void OnHide()
    {
        clearInfo();
    }

    private void clearInfo()
    {
        m_input_pwd.value = string.Empty;
        m_input_r_pwd.value = string.Empty;
    }

    public override void OnShow(object data = null)
    {
        clearInfo();
    }
}
