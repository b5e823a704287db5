/*
 * Shows one cumulative sign-in milestone: the state sets the sprite and the claim marker, and the
 * day sets the label.
 */
using UnityEngine;

public class SignCountItem : MonoBehaviour
{
    public UISprite m_s_state;
    public GameObject m_go_get;
    public UILabel m_txt_day;

    private SignCountVO mvo;

    public SignCountVO vo
    {
        get {
            return mvo;
        }
        set {
            mvo = value;
            // The marker is hidden first and shown only for nosign. signed uses count_1; the other
            // two states use count_0.
            m_go_get.SetActive(false);
            switch(mvo.state)
            {
                case SignState.nosign:
                    m_go_get.SetActive(true);
                    m_s_state.spriteName = "count_0";
                    break;
                case SignState.signed:
                    m_s_state.spriteName = "count_1";
                    break;
                case SignState.nsign:
                    m_s_state.spriteName = "count_0";
                    break;
            }
            // Day -1 shows the m_txt_quanqin text instead of a number.
            if(mvo.day == -1)
            {
                m_txt_day.text = Lang.Get("m_txt_quanqin");
            }else
            {
                m_txt_day.text = mvo.day+Lang.Get("txt_day");
            }
        }
    }
}
