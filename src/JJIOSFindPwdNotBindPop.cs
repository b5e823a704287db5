/*
 * Tells the user that no phone is bound to the account. OnShow shows the account passed as data
 * and the contact number from JJIOSAccountVO.jj_ios_phone. The contact button asks the native
 * JJSDK Java class to call that number. When the number is empty, both the contact and close
 * buttons are hidden, which leaves only the top close button.
 */
using UnityEngine;

public class JJIOSFindPwdNotBindPop : GWindow
{
    public GameObject m_btn_close;
    public GameObject m_btn_lxkf;
    public UILabel m_txt_acc;
    public UILabel m_txt_phone;
    public GameObject m_btn_topclose;

    void Awake()
    {
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_topclose).onClick = onCloseClick;
        UIEventListener.Get(m_btn_lxkf).onClick = onPhoneClick;
    }

    private void onCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    private void onPhoneClick(GameObject go)
    {
        if (JJIOSAccountVO.jj_ios_phone == string.Empty)
            return;
        // The Java instance is created for this one call, and the using block releases its
        // reference when the call returns.
        using (AndroidJavaObject ajo = new AndroidJavaObject("com.mm.jjsdk.JJSDK"))
        {
            ajo.Call("setCallTel", JJIOSAccountVO.jj_ios_phone);
        }
    }

    public override void OnShow(object data = null)
    {
        string acc = data as string;
        m_txt_acc.text = acc;
        m_txt_phone.text = JJIOSAccountVO.jj_ios_phone;
        if (JJIOSAccountVO.jj_ios_phone == string.Empty)
        {

            m_btn_lxkf.SetActive(false);
            m_btn_close.SetActive(false);
        }
        else
        {
            m_btn_lxkf.SetActive(true);
            m_btn_close.SetActive(true);
        }
    }
}
