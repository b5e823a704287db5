/*
 * Row view for one coin package: assigning vo fills the title, price and icon from the package's
 * local data, so the assigned value must not be null.
 */
using UnityEngine;

public class CoinItem : MonoBehaviour
{
    public UILabel m_txt_title;
    public UILabel m_txt_cost;
    public UISprite m_s_icon;
    public GameObject m_btn_buy;

    private CoinVO mvo;
    public CoinVO vo
    {
        set
        {
            mvo = value;
            m_txt_title.text = mvo.local.coinNum + Lang.Get("m_coin_tip");
            m_txt_cost.text = Lang.Get("m_coin_change_cost", mvo.local.rmbNum);
            m_s_icon.spriteName = "buycoin_" + mvo.local.icon;
            m_s_icon.MakePixelPerfect();
        }
        get 
        { 
            return mvo; 
        }
    }
}
