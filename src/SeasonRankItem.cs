/*
 * Fills one row of a season ranking list when its vo is assigned: nickname, optional sex sprite,
 * title icon, rank, title text, avatar and avatar frame. Ranks up to 3 use a 'rank_N' sprite and
 * clear the number; larger ranks show the number; negative ranks hide both. The points label is
 * set by setAdd, which shows '+addcount' or the total jifen depending on isShowAdd. Both setters
 * call setAdd, and it reads mvo, so vo must be assigned before isShowAdd.
 */
using System;
using Game.FrameWork.Interfaces;
using UnityEngine;

public class SeasonRankItem : MonoBehaviour
{
    /// <summary>
    /// 昵称
    /// </summary>
    public UILabel m_txt_name;

    public UILabel m_txt_rank;

    public UILabel m_txt_jifen;

    public UILabel m_txt_title;

    public GameObject m_go_chenghao;
    public UISprite m_s_rank;

    public UITexture m_t_avatar;
    public UISprite m_s_sex;
    public GameObject m_go_sys;
    public UITexture m_s_avatar_k;

    /// <summary>
    /// Chooses between gained points and total points in the label; the property is write-only.
    /// </summary>
    bool mIsShowAdd = false;
    public bool isShowAdd
    {
        set
        {
            mIsShowAdd = value;

            setAdd();
        }
    }

    private SeasonRankVO mvo;
    public SeasonRankVO vo
    {
        get
        {
            return mvo;
        }
        // mvo.localvo must be set, since its icon and rank are read.
        set
        {
            mvo = value;

            m_txt_name.text = mvo.nick.ToString();

            if (m_s_sex != null)
            {
                m_s_sex.spriteName = "sex_" + mvo.sex;
            }

            MyTools.DestroyChildren(m_go_chenghao);
            //加载图片
            Common.res.GetSeasonId(mvo.localvo.icon, delegate(UnityEngine.Object asset)
            {
                GameObject go = asset as GameObject;
                Common.res.AddChildNotWindows(m_go_chenghao, go);

            });
            
            if (mvo.rank < 0)
            {
                m_s_rank.gameObject.SetActive(false);
                m_txt_rank.gameObject.SetActive(false);
            }
            else
            {
                m_txt_rank.gameObject.SetActive(true);
                
                // Ranks 0 to 3 take this branch, e.g. rank 2 uses sprite 'rank_2'.
                // MakePixelPerfect sizes it to the sprite.
                if (mvo.rank <= 3)
                {
                    m_s_rank.spriteName = "rank_" + mvo.rank;
                    m_s_rank.gameObject.SetActive(true);
                    m_s_rank.MakePixelPerfect();
                    
                    m_txt_rank.text = String.Empty;
                }
                else
                {
                    m_s_rank.gameObject.SetActive(false);
                    m_txt_rank.text = mvo.rank.ToString();
                }
            }

            m_txt_title.text = mvo.localvo.rank;
            
            // A non-empty diyPicId loads a picture through imgDownload by that id; otherwise the
            // built-in head icon for picId is loaded.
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

           setAdd();
      }
    }

    /// <summary>
    /// Needs mvo set. E.g. addcount 15 shows '+15' when mIsShowAdd is true; otherwise the label
    /// shows jifen.
    /// </summary>
    private void setAdd()
    {
        if (mIsShowAdd)
        {
            m_txt_jifen.text = "+" + mvo.addcount.ToString();
        }
        else
        {
            m_txt_jifen.text = mvo.jifen.ToString();
        }
    }
}
