/// <summary>
/// Notice names that MainUIWinMediator listens for (sent by InfoModel and ChatModel).
/// </summary>
public class NoticeConst
{
	/// <summary>
	/// Each value equals its constant's name, so a responder listing NoticeConst.mv_role_info_succ
	/// and a sender passing that same string meet on one notice.
	/// </summary>
	public const string mv_role_info_succ = "mv_role_info_succ";
	public const string mv_refresh_role_info_succ = "mv_refresh_role_info_succ";
	public const string mv_change_picid_succ = "mv_change_picid_succ";
	public const string mv_send_system_notice_info_succ = "mv_send_system_notice_info_succ";
}

/// <summary>
/// Notice names that the rank and game-over windows use; the values are those the models send.
/// </summary>
public class NotifyConst
{
	/// <summary>
	/// These three take their values from ListenNoticeDefine, so NotifyConst.MV_GET_RANK_SUCC and
	/// ListenNoticeDefine.mv_get_rank_succ name the same notice and change together.
	/// </summary>
	public const string MV_QUIT_GAME_SUCC = ListenNoticeDefine.mv_quit_game_succ;
	public const string MV_BEGIN_PLAY_SUCC = ListenNoticeDefine.mv_begin_play_succ;
	public const string MV_GET_RANK_SUCC = ListenNoticeDefine.mv_get_rank_succ;
	/// <summary>
	/// The season, day, week and flower rank names are literals kept only here, with no
	/// ListenNoticeDefine twin.
	/// </summary>
	public const string MV_GET_SEASON_RANK_SUCC = "mv_get_season_rank_succ";
	public const string MV_GET_SEASON_DAY_RANK_SUCC = "mv_get_season_day_rank_succ";
	public const string MV_GET_SEASON_WEEK_RANK_SUCC = "mv_get_season_week_rank_succ";
	public const string MV_GET_SEND_FLOWER_RANK_SUCC = "mv_get_send_flower_rank_succ";
	public const string VV_UICHANGE_SUCC = "vv_uichange_succ";
}

/// <summary>
/// Notice names of the snake, rank and payment models: server replies they listen for and what they send.
/// </summary>
public class ListenNoticeDefine
{
	/// <summary>
	/// RemoteDecoder sends each decoded reply under "remote_notice_" plus its decoder class name
	/// minus the first two characters; for example, RDGetRankBack sends
	/// "remote_notice_GetRankBack". A model listening on these constants hears a reply only while
	/// the RemoteNotification value equals that derived name.
	/// </summary>
	public const string remote_notice_RoleInfoBack = RemoteNotification.RoleInfoBack;
	public const string remote_notice_RefreshRoleInfoBack = RemoteNotification.RefreshRoleInfoBack;
	public const string remote_notice_SnakeBeginPlayBack = RemoteNotification.SnakeBeginPlayBack;
	public const string remote_notice_SnakeNewUserPush = RemoteNotification.SnakeNewUserPush;
	public const string remote_notice_SnakeFrameUpdate = RemoteNotification.SnakeFrameUpdate;
	public const string remote_notice_PushRoomInfo = RemoteNotification.PushRoomInfo;
	public const string remote_notice_ResendEnterRoom = RemoteNotification.ResendEnterRoom;
	public const string remote_notice_EnterRoomBack = RemoteNotification.EnterRoomBack;
	/// <summary>
	/// GameEnd and PlayerDead come from decoders with body classes, so their notices carry a filled
	/// MsgData. ReconectBack, JoinBattleBack and QuitGameBack come from bodyless decoders and carry
	/// MsgData null.
	/// </summary>
	public const string remote_notice_GameEnd = RemoteNotification.GameEnd;
	public const string remote_notice_PlayerDead = RemoteNotification.PlayerDead;
	public const string remote_notice_ReconectBack = RemoteNotification.ReconectBack;
	public const string remote_notice_JoinBattleBack = RemoteNotification.JoinBattleBack;
	public const string remote_notice_QuitGameBack = RemoteNotification.QuitGameBack;
	public const string remote_notice_WatchGame = RemoteNotification.WatchGame;
	public const string remote_notice_SnakeMyKillNum = RemoteNotification.SnakeMyKillNum;
	public const string remote_notice_SnakeBornWudi = RemoteNotification.SnakeBornWudi;
	public const string remote_notice_WatcherNum = RemoteNotification.WatcherNum;
	public const string remote_notice_DanjiRecordBack = RemoteNotification.DanjiRecordBack;
	public const string remote_notice_GetRankBack = RemoteNotification.GetRankBack;
	public const string remote_notice_GetDianzanRankBack = RemoteNotification.GetDianzanRankBack;
	/// <summary>
	/// Spellings such as ProdutionListBack have to match the decoder class name letter for letter,
	/// since the notice name is built from that class name.
	/// </summary>
	public const string remote_notice_ProdutionListBack = RemoteNotification.ProdutionListBack;
	public const string remote_notice_IAPVerifyOrderBack = RemoteNotification.IAPVerifyOrderBack;
	public const string remote_notice_ThirdOrderBack = RemoteNotification.ThirdOrderBack;
	// Sent by the billing callbacks (GameInit, IOSIAP, InfoModel).
	public const string list_update_succ = "list_update_succ";
	public const string unfull_fill_receipt_back = "unfull_fill_receipt_back";
	public const string ios_iap_verify_order_ask = "ios_iap_verify_order_ask";

	/// <summary>
	/// The mv_ names are the ones the models send after handling a reply; three of them can also be
	/// reached as NotifyConst.MV_* constants.
	/// </summary>
	public const string mv_begin_play_succ = "mv_begin_play_succ";
	public const string mv_game_end_succ = "mv_game_end_succ";
	public const string mv_quit_game_succ = "mv_quit_game_succ";
	public const string mv_player_dead_succ = "mv_player_dead_succ";
	public const string mv_room_has_end = "mv_room_has_end";
	public const string mv_snake_frame_update_succ = "mv_snake_frame_update_succ";
	public const string mv_snake_born_wudi_succ = "mv_snake_born_wudi_succ";
	public const string mv_snake_my_kill_num_succ = "mv_snake_my_kill_num_succ";
	public const string mv_snake_watch_num_succ = "mv_snake_watch_num_succ";
	public const string mv_get_rank_succ = "mv_get_rank_succ";
	public const string mv_prodution_list_succ = "mv_prodution_list_succ";
	public const string mv_list_info_succ = "mv_list_info_succ";
}

/// <summary>
/// Notice names that GameManager sends when the server's player-state push sets a flag of ClientSocketState.
/// </summary>
public class SocketPushConst
{
	/// <summary>
	/// The state bits travel as the fourth int32 of each reply frame. GameServer.Update sends
	/// game_playerinfo_state_change with the new value only when it differs from the previous
	/// reply's, so a flag that stays set across replies raises no new notice there.
	/// </summary>
	public const string gm_player_friend_update = "gm_player_friend_update";
	public const string gm_player_notice_update = "gm_player_notice_update";
	public const string gm_player_kuang_update = "gm_player_kuang_update";
	public const string gm_player_mail_update = "gm_player_mail_update";
	public const string gm_player_sys_notice_update = "gm_player_sys_notice_update";
}
