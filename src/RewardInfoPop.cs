/*
 * Popup describing one reward. OnShow hands the RewardDropVO to its RewardItem and reads back the
 * name and description that item computes. It then builds the title and type text from a key
 * derived from the reward type.
 */
using UnityEngine;

public class RewardInfoPop : GWindow
{
    private RewardDropVO mvo;
    public UILabel m_txt_title;
    public UILabel m_txt_name;
    public UILabel m_txt_type;
    public UILabel m_txt_info;
    public RewardItem m_ritem;
    public GameObject m_s_close;
    public GameObject m_btn_close;

    private void Awake()
    {
        UIEventListener.Get(m_s_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
    }

    private void onCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    public override void OnShow(object data = null)
    {
        if(data != null)
        {
            mvo = data as RewardDropVO;
            m_ritem.vo = mvo;
            m_ritem.isShowName = false;
            m_txt_name.text = m_ritem.nameStr;
            m_txt_info.text = m_ritem.descStr;

            // For type 3 the key is "m_e_type_tip_3"; the title is that text with the m_shuo_ming
            // text appended.
            string key = "m_e_type_tip_" + mvo.type;
            m_txt_title.text = Lang.Get(key)+Lang.Get("m_shuo_ming");
            m_txt_type.text = Lang.Get(key);
        }
    }

    public override void OnHide()
    {
        mvo = null;
    }
}
