/*
 * Tab button in the settings window; setting its type shows the matching localized title. Types
 * without a case keep the old title.
 */
using UnityEngine;

public class SettingTabItem : ToggleTab
{
	public UILabel m_txt_title;
	
	private ESettingType m_setting_type;
	
	public ESettingType setting_type
	{
		get {return m_setting_type;}
		set
		{
			m_setting_type = value;
			switch(m_setting_type)
			{
                case ESettingType.sys:
                    m_txt_title.text =  Lang.Get(Lang.m_setting_type_sys);
                    break;
                case ESettingType.pos:
                    m_txt_title.text =  Lang.Get(Lang.m_setting_type_pos);
                break;
			}
		}
	}
}
