/*
 * Shows one private-chat contact entry. Assigning vo sets the name and sex sprite and reloads the
 * avatar and frame only when picId differs from the last one applied. It then sets the hf marker
 * and applies four flag-driven toggles. The toggle methods are public and null-guarded, so a
 * caller can change flags on the current vo and refresh just those parts without reassigning it.
 */
using UnityEngine;

public class ChatPmRoleItem : MonoBehaviour
{
    public UILabel m_txt_name;
    public UISprite m_s_sex;
    public UITexture m_t_avatar;
    public GameObject m_go_sys;
    public GameObject m_go_hf;
    public GameObject m_btn_isselect;
    public GameObject m_s_isselect;
    public GameObject m_is_showtip;
    public GameObject m_s_bg_select;
    public GameObject m_s_bg;
    public UITexture m_s_avatar_k;




    private  ChatPmRoleVO mvo;

    /// <summary>
    /// Last picId applied to the avatar. Because it starts at -1, a first vo with picId -1 skips
    /// the avatar block and leaves the prefab's avatar state as it is.
    /// </summary>
    private int lastPic = -1;


    public ChatPmRoleVO vo
    {
        get {
            return mvo;
        }
        set {
            mvo = value;
            m_txt_name.text = mvo.speaker;
            m_s_sex.spriteName = "sex_"+mvo.sex;

            // Only picId is compared. A vo that changes diyPicId or avatar_k but keeps the same
            // picId does not reload the textures.
            if(mvo.picId != lastPic)
            {
                 lastPic = mvo.picId;
                  m_go_sys.SetActive(true);
                if(mvo.picId != -1)
                {
                    if(mvo.diyPicId != string.Empty)
                    {
                        Common.imgDownload.SetAsyncImage(mvo.diyPicId,m_t_avatar,0);
                        Common.res.GetHeadKuang(mvo.avatar_k,(asset)=>{
                            m_s_avatar_k.mainTexture = asset as Texture;
                        });
                    }else
                    {
                        m_go_sys.SetActive(true);
                        Common.res.GetHeadIconPicId(mvo.picId,(asset)=>{
                            m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
                            m_t_avatar.gameObject.SetActive(true);
                        });
                        Common.res.GetHeadKuang(mvo.avatar_k,(asset)=>{
                            m_s_avatar_k.mainTexture = asset as Texture;
                        });
                    }
                }else
                {
                    m_t_avatar.GetComponent<UITexture>().mainTexture = null;
                    m_t_avatar.gameObject.SetActive(false);
                }
            }
           

            if(mvo.hf == 1)
            {
                m_go_hf.SetActive(true);
            }else
            {
                m_go_hf.SetActive(false);
            }
            setShowDel();
            setDelSelect();
            setShowTip();
            setIsTalkTo();
        }
    }

    public void setDelSelect()
    {
        if(mvo != null)
        {
            m_s_isselect.SetActive(mvo.isDelSelect);
        }
    }

    public void setShowTip()
    {
        if(mvo != null)
        {
            m_is_showtip.SetActive(mvo.isShowTip);
        }
    }

    public void setShowDel()
    {
        if(mvo != null)
        {
            m_btn_isselect.SetActive(mvo.isShowDel);
        }
    }

    public void setIsTalkTo()
    {
        if(mvo != null)
        {
            m_s_bg_select.SetActive(mvo.isTalkTo);
            // Exactly one background is active: the selected one when isTalkTo is true, the plain
            // one otherwise.
            m_s_bg.SetActive(!mvo.isTalkTo);
        }
    }
}
