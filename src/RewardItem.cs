/*
 * Shows an icon, a name and an amount for one RewardDropVO, and keeps name and description strings
 * that RewardInfoPop reads back. Assigning vo resets visibility, then picks by reward type either
 * a texture loaded through a Common.res callback or a built-in sprite. Finally it writes the name
 * and amount labels.
 */
using UnityEngine;

public class RewardItem : MonoBehaviour
{
    public UILabel m_txt_name;
    public UITexture m_t_icon;
    public UISprite m_s_icon;
    public UILabel m_txt_num_s;
    public GameObject m_go_kuang;

    private RewardDropVO mvo;
    /// <summary>
    /// Name-label visibility is stored so the vo setter reapplies it; setting isShowName before or
    /// after vo gives the same result.
    /// </summary>
    private bool mIsShowName = true;
    private string mNameStr = string.Empty;
    private string mDescStr = string.Empty;

    public bool isShowName
    {
        get
        {
            return mIsShowName;
        }
        set
        {
            mIsShowName = value;
            m_txt_name.gameObject.SetActive(mIsShowName);
        }
    }

    public string nameStr
    {
        get
        {
            return mNameStr;
        }
    }

    public string descStr
    {
        get
        {
            return mDescStr;
        }
    }

    public RewardDropVO vo
    {
        get
        {
            return mvo;
        }
        set
        {
            mvo = value;
            // A null vo clears the texts, texture, sprite name and cached strings, then returns
            // without changing which objects are active.
            if(mvo == null)
            {
                m_t_icon.mainTexture = null;
                m_txt_num_s.text = string.Empty;
                m_txt_name.text = string.Empty;
                m_s_icon.spriteName = string.Empty;
                mNameStr = string.Empty;
                mDescStr = string.Empty;
                return;
            }
            if(m_go_kuang != null)
            {
                m_go_kuang.SetActive(true);
            }
            m_txt_name.gameObject.SetActive(mIsShowName);
            // Both icon objects start hidden and the texture scale is reset to one, so only the
            // current type's branch turns one back on. Texture icons appear only when their load
            // callback runs.
            m_t_icon.gameObject.SetActive(false);
            m_t_icon.transform.localScale = Vector3.one;
            m_s_icon.gameObject.SetActive(false);
            if(mvo.type == (int)RewardType.ball)
            {
                // Ball and frame ids are looked up by direct indexing with no existence check.
                BallSaticVO ball = StaticDataModel.mStaticBallDic[mvo.id];
                Common.res.GetHeadIconPicId(ball.picId,(asset)=>{
                    m_t_icon.GetComponent<UITexture>().mainTexture = asset as Texture;
                    m_t_icon.gameObject.SetActive(true);
                });
                mNameStr = ball.name;
                mDescStr = ball.name;
            }else if (mvo.type == (int)RewardType.coin)
            {
                
                m_s_icon.spriteName = "jinb";
                // MakePixelPerfect sizes the sprite to its atlas size before it is shown.
                m_s_icon.MakePixelPerfect();
                m_s_icon.gameObject.SetActive(true);
                mNameStr = Lang.Get("m_coin_tip");
                mDescStr = Lang.Get("m_coin_tip");
            }else if (mvo.type == (int)RewardType.rmb)
            {

                m_s_icon.spriteName = "zuans";
                m_s_icon.MakePixelPerfect();
                m_s_icon.gameObject.SetActive(true);
                mNameStr = Lang.Get("m_zuans_tip");
                mDescStr = Lang.Get("m_zuans_tip");
            }else if (mvo.type == (int)RewardType.mohe_item)
            {
                
                m_s_icon.spriteName = "chest_1";
                m_s_icon.MakePixelPerfect();
                // Applied after MakePixelPerfect, so it halves the chest sprite's native size.
                m_s_icon.transform.localScale = new Vector3(0.5f,0.5f,0.5f);
                m_s_icon.gameObject.SetActive(true);
                mNameStr = Lang.Get("m_mohe_tip");
                mDescStr = Lang.Get("m_mohe_tip");
            }else if (mvo.type == (int)RewardType.flower_item)
            {
                m_s_icon.spriteName = "flower";
                m_s_icon.MakePixelPerfect();
                m_s_icon.gameObject.SetActive(true);
                // Flower and laba rewards take their name and description from fixed shop entries
                // 1 and 2, not from mvo.id.
                ItemShopStaticVO vo = StaticDataModel.mStaticItemShopDic[1];
                mNameStr = vo.name;
                mDescStr = vo.desc;
            }else if (mvo.type == (int)RewardType.laba_item)
            {
                m_s_icon.spriteName = "xiaolaba";
                m_s_icon.MakePixelPerfect();
                m_s_icon.gameObject.SetActive(true);
                ItemShopStaticVO vo = StaticDataModel.mStaticItemShopDic[2];
                mNameStr = vo.name;
                mDescStr = vo.desc;
            }
            // This check is separate from the chain above. A frame reward loads its texture by the
            // frame's picId and hides m_go_kuang, which was shown earlier in the setter.
            if(mvo.type == (int)RewardType.avatarKuang)
            {
                StaticKuangVO kure = StaticDataModel.mStaticKuangDic[mvo.id];
                Common.res.GetHeadKuang(kure.picId,(asset)=>{
                    m_t_icon.GetComponent<UITexture>().mainTexture = asset as Texture;
                    m_t_icon.gameObject.SetActive(true);
                });
                mNameStr = kure.name;
                mDescStr = kure.name;
                if(m_go_kuang != null)
                {
                    m_go_kuang.SetActive(false);
                }
            }

            m_txt_name.text = mNameStr;
            if(m_txt_num_s != null)
            {
                // Amount text: -1 shows the forever text; types 0 and 7 show "+" and the number
                // with the txt_day suffix, e.g. 5 gives "+5" plus that suffix; other types show
                // "x5".
                if(mvo.num == -1)
                {
                    m_txt_num_s.text = Lang.Get("txt_day_forever");
                }else
                {
                    switch(mvo.type)
                    {
                        case 0:
                        case 7:
                            m_txt_num_s.text = "+"+mvo.num+Lang.Get("txt_day");
                            break;
                        default:
                            m_txt_num_s.text = "x"+mvo.num;
                            break;
                    }
                }
            }
        }
    }
}
