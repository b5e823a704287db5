/*
 * Tab button for one friend list type. Setting friend_type stores the localized name in cur_title
 * and copies it to the label. FriendUIWinMediator reads cur_title back as the window title.
 */
using UnityEngine;

public class FriendTabItem : ToggleTab{

	public UILabel m_txt_title;

	EFriendType m_friend_type;

	public EFriendType friend_type{
		get{ return m_friend_type; }
		set { 
			m_friend_type = value;
			switch (m_friend_type) {
			case EFriendType.follow:
				this.cur_title = Lang.Get("follow_tip");
				break;
			case EFriendType.fans:
				this.cur_title = Lang.Get("fans_tip");
				break;
			case EFriendType.enemy:
				this.cur_title = Lang.Get("enemy_tip");
				break;
			case EFriendType.hufen:
				this.cur_title = Lang.Get("hufen_tip");
				break;
			case EFriendType.pingbi:
				this.cur_title = Lang.Get("pingbi_tip");
				break;
			}
			this.m_txt_title.text = this.cur_title;
		}
	}
}
