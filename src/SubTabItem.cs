/*
 * One sub-tab button in the rank window. Setting sub_type writes the localized title, then picks
 * the background sprite and horizontal flip for the tab's place in the strip. The choice depends
 * on isduanwei: the duanwei strip orders the tabs all, day, week, while other strips order them
 * day, week, all. isduanwei must therefore be set before sub_type.
 */
using UnityEngine;

public class SubTabItem : ToggleTab
{
    public UILabel m_txt_title;
    public UISprite m_s_bg_select;
    public bool isduanwei;

    private subTabType m_sub_type;
    public subTabType sub_type
    {
        get { return m_sub_type; }
        set
        {
            m_sub_type = value;
            // tab_l01 is used for the end tabs, mirrored with an x scale of -1 on the right end,
            // and tab_l02 for the middle tab. With isduanwei, all is on the left, day in the
            // middle and week on the right. Otherwise day is on the left, week in the middle and
            // all on the right. Any other value leaves the title and sprite unchanged.
            switch (m_sub_type)
            {
                case subTabType.all:
                    m_txt_title.text = Lang.Get("rank_zan_all_tip");
                    if (isduanwei)
                    {
                        m_s_bg_select.spriteName = "tab_l01";
                        m_s_bg_select.transform.localScale = new Vector3(1, 1, 1);
                    }
                    else
                    {
                        m_s_bg_select.spriteName = "tab_l01";
                        m_s_bg_select.transform.localScale = new Vector3(-1, 1, 1);
                    }

                    break;
                case subTabType.day:
                    m_txt_title.text = Lang.Get("rank_zan_day_tip");
                    if (isduanwei)
                    {
                        m_s_bg_select.spriteName = "tab_l02";
                        m_s_bg_select.transform.localScale = new Vector3(1, 1, 1);
                    }
                    else
                    {
                        m_s_bg_select.spriteName = "tab_l01";
                        m_s_bg_select.transform.localScale = new Vector3(1, 1, 1);
                    }

                    break;
                case subTabType.week:
                    m_txt_title.text = Lang.Get("rank_zan_week_tip");
                    if (isduanwei)
                    {
                        m_s_bg_select.spriteName = "tab_l01";
                        m_s_bg_select.transform.localScale = new Vector3(-1, 1, 1);
                    }
                    else
                    {
                        m_s_bg_select.spriteName = "tab_l02";
                        m_s_bg_select.transform.localScale = new Vector3(1, 1, 1);
                    }

                    break;
            }
        }
    }
}
