/*
 * Row showing one flower sender: nickname, a 'sex_N' sprite, the count as 'xN', the avatar and the
 * avatar frame, all filled when vo is assigned. A non-empty diyPicId loads a downloaded picture
 * into m_t_avatar; otherwise the head icon for picId is loaded. The frame loads in both cases.
 */
using System;
using Game.FrameWork.Interfaces;
using UnityEngine;

public class SendFromItem : MonoBehaviour
{
    public UILabel m_txt_name;

    public UITexture m_t_avatar;
    public UISprite m_s_sex;
    public GameObject m_go_sys;
    public UILabel m_txt_num;
    public UITexture m_s_avatar_k;

    private FlowerInfoVO mvo;
    public FlowerInfoVO vo
    {
        get
        {
            return mvo;
        }
        // value and its nick must be non-null. The avatar and frame arrive through callbacks, so
        // they can appear after the row is already visible.
        set
        {
            mvo = value;

            m_txt_name.text = mvo.nick.ToString();

            m_s_sex.spriteName = "sex_" + mvo.sex;

            m_txt_num.text = "x" + mvo.count;
            

            if (mvo.diyPicId != String.Empty)
            {
                Common.imgDownload.SetAsyncImage(mvo.diyPicId, m_t_avatar);
            }
            else
            {
                Common.res.GetHeadIconPicId(mvo.picId, delegate(UnityEngine.Object asset)
                {
                    m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
                    m_t_avatar.gameObject.SetActive(true);
                });
            }
            
            //加载头像框
            Common.res.GetHeadKuang(mvo.avatar_k, delegate(UnityEngine.Object asset)
            {
                m_s_avatar_k.mainTexture = asset as Texture;
            });
        }
    }
}
