/// <summary>
/// Holds public static integer flags that all start at 0 and that other code reads and sets. They
/// form two families: the *NewState and *State flags, which clearState zeroes together, and the
/// gm_player_*_update values, which clearState leaves as they are.
/// </summary>
public class ClientSocketState
{
	/// <summary>
	/// Each field ending in NewState or State is one of the 21 values clearState resets, including
	/// headNewState declared further down.
	/// </summary>
	public static int followNewState = 0;

	public static int fansNewState = 0;

	public static int chourenNewState = 0;

	public static int noticeNewState = 0;

	public static int worldTalkNewState = 0;

	public static int achievementNewState = 0;

	public static int hufenNewState = 0;

	public static int teamNewState = 0;

	public static int msgNewState = 0;

	public static int itemUpdateState = 0;

	public static int gsRewardUpdateState = 0;

	public static int guildTalkNewState = 0;

	public static int mailNewState = 0;

	public static int pmTalkNewState = 0;

	public static int chestNewState = 0;

	public static int playerVoteState = 0;

	public static int changeNickNewState = 0;

	public static int sysNoticeNewState = 0;

	public static int teamChangeLeaderState = 0;

	public static int kuangState = 0;

	/// <summary>
	/// The 23 gm_player_*_update fields are not touched by clearState, so a value set here survives
	/// that call until other code overwrites it.
	/// </summary>
	public static int gm_player_head_update = 0;

	public static int gm_player_follow_update = 0;

	public static int gm_player_fans_update = 0;

	public static int gm_player_chouren_update = 0;

	public static int gm_player_notice_update = 0;

	public static int gm_player_world_talk_update = 0;

	public static int gm_player_achievement_update = 0;

	public static int gm_player_hufen_update = 0;

	public static int gm_player_team_update = 0;

	public static int gm_player_msg_update = 0;

	public static int gm_player_item_update = 0;

	public static int gm_player_gs_reward_update = 0;

	public static int gm_player_guild_talk_update = 0;

	public static int gm_player_mail_update = 0;

	public static int gm_player_pm_talk_update = 0;

	public static int gm_player_chest_update = 0;

	public static int gm_player_change_nick_update = 0;

	public static int gm_player_season_update = 0;

	public static int gm_player_sys_notice_update = 0;

	public static int gm_player_vote_update = 0;

	public static int gm_player_change_leader_update = 0;

	public static int gm_player_inzd_battle_update = 0;

	public static int gm_player_kuang_update = 0;

	/// <summary>
	/// Declared after the gm_player_* block, but it belongs to the group clearState zeroes, and it
	/// is the first one reset there.
	/// </summary>
	public static int headNewState = 0;

	/// <summary>Talk flag value the chat model sets once it has asked for that channel's messages.</summary>
	public static class TALK_STATE
	{
		public const int Result1 = 1;
	}

	/// <summary>
	/// Sets each of the 21 State flags back to 0. The assignments are independent, so their order
	/// does not matter, and a second call changes nothing.
	/// </summary>
	public static void clearState()
	{
		ClientSocketState.headNewState = 0;
		ClientSocketState.followNewState = 0;
		ClientSocketState.fansNewState = 0;
		ClientSocketState.chourenNewState = 0;
		ClientSocketState.noticeNewState = 0;
		ClientSocketState.worldTalkNewState = 0;
		ClientSocketState.achievementNewState = 0;
		ClientSocketState.hufenNewState = 0;
		ClientSocketState.teamNewState = 0;
		ClientSocketState.msgNewState = 0;
		ClientSocketState.itemUpdateState = 0;
		ClientSocketState.gsRewardUpdateState = 0;
		ClientSocketState.guildTalkNewState = 0;
		ClientSocketState.mailNewState = 0;
		ClientSocketState.pmTalkNewState = 0;
		ClientSocketState.chestNewState = 0;
		ClientSocketState.changeNickNewState = 0;
		ClientSocketState.sysNoticeNewState = 0;
		ClientSocketState.playerVoteState = 0;
		ClientSocketState.teamChangeLeaderState = 0;
		ClientSocketState.kuangState = 0;
	}
}
