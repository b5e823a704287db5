/*
 * Tab button for the chat window; assigning info_type sets its title label from localized text.
 */
using UnityEngine;

public class ChatTabItem : ToggleTab
{
    public UILabel m_txt_title;

    private EChatTab m_info_type;

    public EChatTab info_type
    {
        get { return m_info_type; }
        set { 
            m_info_type = value; 
            // Each of the five EChatTab cases reads its own Lang key. Any other value is stored,
            // but the title text stays unchanged.
            switch(m_info_type)
            {
                case EChatTab.world:
                    m_txt_title.text = Lang.Get("chat_tab_world_tip");
                    break;
                case EChatTab.team:
                    m_txt_title.text = Lang.Get("chat_tab_team_tip");
                    break;
                case EChatTab.sys:
                    m_txt_title.text = Lang.Get("chat_tab_sys_tip");
                    break;
                case EChatTab.horn:
                    m_txt_title.text = Lang.Get("chat_tab_horn_tip");
                    break;
                case EChatTab.pm:
                    m_txt_title.text = Lang.Get("chat_tab_pm_tip");
                    break;
            }
        }
    }
}
