/*
 * Tab button for the social window whose label follows its type. Setting social_type picks a
 * localized title for info, photo or season. Any other value leaves the inherited cur_title as it
 * was and still writes it to the label.
 */
using Game.FrameWork.Interfaces;
using UnityEngine;

public class SocialTabItem : ToggleTab
{
    public UILabel m_txt_title;

    private ESocialType m_social_type;
    public ESocialType social_type
    {
        get
        {
            return m_social_type;
        }

        set
        {
            m_social_type = value;

            switch (m_social_type)
            {
                case ESocialType.info:
                    cur_title = Lang.Get("m_social_info_tip");
                    break;

                case ESocialType.photo:
                    cur_title = Lang.Get("m_social_photo_tip");
                    break;

                case ESocialType.season:
                    cur_title = Lang.Get("m_social_season_tip");
                    break;
            }

            m_txt_title.text = cur_title;
        }
    }
}
