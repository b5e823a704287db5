/*
 * Tab button whose change_tab setter shows the localized title for the head or kuang tab; any
 * other value leaves the title unchanged.
 */
using UnityEngine;

public class ChangeTabItem : ToggleTab {

	public UILabel m_txt_title;

	EChangeTab m_change_tab;

	public EChangeTab change_tab{
		get{ return m_change_tab; }
		set { 
			m_change_tab = value;
			switch (m_change_tab) {
			case EChangeTab.head:
				m_txt_title.text = Lang.Get("m_change_tab_head");
				break;
			case EChangeTab.kuang:
				m_txt_title.text = Lang.Get("m_change_tab_kuang");
				break;
			}
		}
	}
}
