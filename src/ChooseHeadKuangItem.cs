/*
 * Fills one recycled list cell from a KuangVO. It loads the texture for the VO's picId
 * asynchronously and shows the selection sprite by alpha. It turns on one of the has/not-has
 * groups with its localized label, then writes the description and name. updateSelect refreshes
 * only the selection sprite from the stored VO, so a caller can flip isSelect without rebinding
 * the whole cell.
 */
using UnityEngine;

public class ChooseHeadKuangItem : UIScrollViewLooperElement
{
    public UISprite m_is_select;
    public UITexture m_s_avatar_k;
    public UILabel m_txt_has;
    public UILabel m_txt_nothas;
    public UILabel m_txt_desc;
    public UILabel m_txt_name;
    public GameObject m_go_has;
    public GameObject m_go_nothas;

    private KuangVO mvo;

    public override object vo
    {
        get { return mvo;}
        set {
            // The cast gives null for any other type, and the next line reads mvo.local at once,
            // so only KuangVO values may be assigned here.
            mvo = value as KuangVO;
            Common.res.GetHeadKuang(mvo.local.picId, delegate(Object asset)
            {
                m_s_avatar_k.mainTexture = asset as Texture;
            });
            if (mvo.isSelect)
            {
                m_is_select.alpha = 1;
            }
            else
            {
                m_is_select.alpha = 0;
            }
            // Both groups are hidden first, so a reused cell never shows both after being rebound
            // to a VO with a different isHas.
            m_go_has.SetActive(false);
            m_go_nothas.SetActive(false);
            if (mvo.isHas)
            {
                m_txt_has.text = Lang.Get("get_tip");
                m_txt_nothas.text = string.Empty;
                m_go_has.SetActive(true);
            }
            else
            {
                m_txt_has.text = string.Empty;
                m_txt_nothas.text = Lang.Get("no_get_tip");
                m_go_nothas.SetActive(true);
            }
            m_txt_desc.text = mvo.local.desc;
            m_txt_name.text = mvo.local.name;
        }
    }

    public void updateSelect()
    {
        if (mvo.isSelect)
        {
            m_is_select.alpha = 1;
        }
        else
        {
            m_is_select.alpha = 0;
        }
    }
}
