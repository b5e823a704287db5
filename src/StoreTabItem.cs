/*
 * Store tab button. Setting info_type picks the localized title for the role, item or free tab and
 * writes it to the label; any other value keeps the previous cur_title.
 */
using UnityEngine;

public class StoreTabItem : ToggleTab {
    
    EStoreType m_info_type = new EStoreType();
    public EStoreType info_type{
        get{
            return m_info_type;
        }
        set{
            m_info_type = value;
            // cur_title is kept on the item, and StoreUIWinMediator reads it when this tab is
            // selected.
            switch(m_info_type){
            case EStoreType.role:
                cur_title = Lang.Get("tab_role_tip");
                break;
            case EStoreType.dj:
                cur_title = Lang.Get("get_dj_tip");
                break;
            case EStoreType.free:
                cur_title = Lang.Get("m_fuli");
                break;
            default:
                break;
            }
            m_txt_title.text = cur_title;
        }
    }
    public UILabel m_txt_title;
}
