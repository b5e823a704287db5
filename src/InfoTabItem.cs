/*
 * Tab item whose info_type setter stores the type and sets the title label to a localized string
 * chosen by that type.
 */
using UnityEngine;

public class InfoTabItem : ToggleTab
{
    public UILabel m_txt_title;

    private infoType m_info_type;
    public infoType info_type
    {
        get
        {
            return m_info_type;
        }
        set
        {
            m_info_type = value;
            // Types other than grxx and zhxx leave cur_title unchanged, so the label keeps its
            // previous title.
            switch (m_info_type)
            {
                case infoType.grxx:
                    cur_title = Lang.Get("grxx_tip");
                    break;
                case infoType.zhxx:
                    cur_title = Lang.Get("zhxx_tip");
                    break;
            }
            m_txt_title.text = this.cur_title;
        }
    }


}
