/*
 * Displays one day of the daily sign-in calendar. Assigning vo sets the day label and the reward
 * amount text, shows one state marker, and passes the reward to the embedded RewardItem.
 */
using UnityEngine;


public class DailySginItem : MonoBehaviour
{
    public UILabel m_txt_day;

    public GameObject m_go_wqd;
    public GameObject m_go_ylq;

    public UILabel m_txt_num;
    public GameObject m_s_curday;
    public RewardItem ritem;

	private DailySignVO mvo;

    public DailySignVO vo
    {
        get {
            return mvo;
        }
        set {
            mvo = value;
            m_txt_day.text = Lang.Get("m_day_tip",mvo.day);
            // A reward num of -1 shows the forever text. Types 0 and 7 show the number followed by
            // the txt_day suffix, e.g. 3 becomes "3" plus that suffix; other types show "x3".
            if(mvo.local.reward.num == -1)
            {
                m_txt_num.text = Lang.Get("txt_day_forever");
            }else
            {
                switch(mvo.local.reward.type)
                {                
                    case 0:
                    case 7:
                        m_txt_num.text = mvo.local.reward.num+Lang.Get("txt_day");
                        break;
                    default:
                        m_txt_num.text = "x"+mvo.local.reward.num;
                        break;
                }
            }

            // All three markers are hidden first so a reused item drops its earlier state. nsign
            // leaves them all hidden.
            m_go_wqd.SetActive(false);
            m_go_ylq.SetActive(false);
            m_s_curday.SetActive(false);
            switch(mvo.state)
            {
                case SignState.nosign:
                    m_s_curday.SetActive(mvo.isCurDay);

                    m_go_wqd.SetActive(!mvo.isCurDay);
                    break;
                case SignState.signed:
                    m_go_ylq.SetActive(true);
                    break;
                case SignState.nsign:
                    break;
            }
            ritem.vo = mvo.local.reward;
            // The scale is set after ritem.vo because RewardItem's setter resets the icon scale to
            // one.
            if(mvo.local.reward.type == 6)
            {
                ritem.m_t_icon.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
            }else
            {
                ritem.m_t_icon.transform.localScale = Vector3.one;
            }
            ritem.isShowName = false;
        }
    }
}
