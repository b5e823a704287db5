/*
 * Defines string constants used as note names. Each value is its constant's name in lower case, so
 * every value in the class is distinct.
 */
using UnityEngine;

public class ActivityNote{

	/// <summary>
	/// Keep new entries in the same name-to-lower-case form so that values stay as distinct as the
	/// names.
	/// </summary>
	public const string MV_BUY_COIN_SUCC = "mv_buy_coin_succ";
	public const string MV_BUY_COIN_FAIL = "mv_buy_coin_fail";
	public const string MV_GET_MAGIC_BOX_SUCC = "mv_get_magic_box_succ";
	public const string VV_SHOW_NEXT_REWARD = "vv_show_next_reward";
	public const string MV_GET_SIGN_SUCC = "mv_get_sign_succ";
	public const string MV_CHEST_HIDE_CHANGE = "mv_chest_hide_change";
	public const string MV_GET_FRIST_REWARD_SUCC = "mv_get_frist_reward_succ";
	public const string MV_GET_NEWSIGN_LIST_SUCC = "mv_get_newsign_list_succ";
	public const string MV_GET_NEWSIGN_REWARD_SUCC = "mv_get_newsign_reward_succ";
	public const string MV_GET_NEWSIGN_BY_RMB_REWARD_SUCC = "mv_get_newsign_by_rmb_reward_succ";
	public const string MV_GET_SIGN_COUNT_INFO_SUCC = "mv_get_sign_count_info_succ";
	public const string MV_GET_SIGN_COUNT_REWARD_SUCC = "mv_get_sign_count_reward_succ";
}
