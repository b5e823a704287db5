/*
 * Tab button for the head-change window: setting change_head_tab fills the localized title and
 * sets up the selection background.
 */
using UnityEngine;

public class ChangeHeadTabItem : ToggleTab {

	public UILabel m_txt_title;

	EChangeHeadTab m_change_head_tab;

	public UISprite m_s_bg_select;

	public EChangeHeadTab change_head_tab{
		get{ return m_change_head_tab; }
		set { 
			m_change_head_tab = value;
			switch (m_change_head_tab) {

			case EChangeHeadTab.sys:
				m_txt_title.text = Lang.Get("m_change_head_tab_sys");
				m_s_bg_select.spriteName = "tab_l01";
				m_s_bg_select.transform.localScale = new Vector3(1,1,1);
				break;
			case EChangeHeadTab.diy:
				m_txt_title.text = Lang.Get("m_change_head_tab_diy");
				m_s_bg_select.spriteName = "tab_l01";
				// Both tabs use the same sprite, and the diy tab mirrors it horizontally with an x
				// scale of -1.
				m_s_bg_select.transform.localScale = new Vector3(-1,1,1);
				break;
			}
		}
	}
}
