/*
 * A tab item whose info_type setter also sets the title label. Only ERoleTab.jyxx maps to a title,
 * and any other value leaves the label text unchanged.
 */
using UnityEngine;

public class RoleTabItem : ToggleTab
{
    public UILabel m_txt_title;
    private ERoleTab m_info_type;
    public ERoleTab info_type
    {
        get
        {
            return m_info_type;
        }

        set
        {
            m_info_type = value;
            switch (m_info_type)
            {
                case ERoleTab.jyxx:
                    m_txt_title.text = Lang.Get("tab_role_tip");
                    break;
            }
        }
    }



}
