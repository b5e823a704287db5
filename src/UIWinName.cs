/// <summary>
/// Resource paths of the window prefabs. Each string is also the name windows are opened and closed
/// by: NoticePop closes with NOTICE_POP, UpdatePop opens UPDATE_POP, UpdateChoosePop opens
/// UPDATE_CHOOSE_POP and ReceiveFlowerPop opens SOCIAL_UI_WIN. Moving or renaming a prefab
/// therefore means changing its constant here. Because lookups go by this value, no two windows may
/// share one. Prefixes follow the layout noted in GWindow.GWinType: popups under UI/Common, full
/// windows under UI/&lt;module&gt;/, and the main UI at UI/Main/MainUIWin.
/// </summary>
public class UIWinName {
	/// <summary>
	/// 主UI界面
	/// </summary>
	public const string MAIN_UI_WIN = "UI/Main/MainUIWin";
	/// <summary>
	/// 登录窗口
	/// </summary>
	public const string LOGIN_WIN = "UI/Main/LoginWin";
	/// <summary>
	/// 选择登录方式
	/// </summary>
	public const string CHOOSE_LOGIN_WAY_POP = "UI/Main/ChooseLoginWayPop";
	/// <summary>
	/// 提示窗口
	/// </summary>
	public const string ALERT = "UI/Common/Alert";
	public const string APK_LOAD = "UI/Common/APKLoad";
	/// <summary>
	/// Update
	/// </summary>
	public const string UPDATE_POP = "UI/Common/UpdatePop";
	/// <summary>
	/// 下载更新包
	/// </summary>
	public const string UPDATE_APK = "UI/Common/UpdateAPK";
	/// <summary>
	/// 选择更新pop
	/// </summary>
	public const string UPDATE_CHOOSE_POP = "UI/Common/UpdateChoosePop";
	/// <summary>
	/// 确认框
	/// </summary>
	public const string CONFIRM = "UI/Common/Confirm";
	/// <summary>
	/// Opened from the notice buttons of UpdatePop and UpdateChoosePop. NoticePop closes itself by
	/// this constant rather than by its winName field, so the two must name the same window.
	/// </summary>
	public const string NOTICE_POP = "UI/Common/NoticePop";
	/// <summary>
	/// 帮助
	/// </summary>
	public const string HELP_POP = "UI/Common/HelpPop";
	/// <summary>
	/// 提示窗口
	/// </summary>
	public const string SHOW_INFO_TIP = "UI/Common/ShowInfoTip";
	/// <summary>
	/// 网络加载提示窗口
	/// </summary>
	public const string NAVIGATION_WIN = "UI/Common/NavigationWin";
	/// <summary>
	/// 消息提示单项
	/// </summary>
	public const string HORN_INFO_ITEM = "UI/Common/HornInfoItem";

	/// <summary>
	/// 设置界面
	/// </summary>
	public const string SETTING_WIN = "UI/Main/SettingWin";
	/// <summary>
	/// 关于界面
	/// </summary>
	public const string SETTING_POS_WIN = "UI/Main/SettingPosWin";
	/// <summary>
	/// 系统设置
	/// </summary>
	public const string SETTING_SYS_WIN = "UI/Main/SettingSysWin";

    /// <summary>
    /// 关注界面提示
    /// </summary>
    public const string FOLLOW_POP = "UI/Common/FollowPop";

    /// <summary>
    /// 收到鲜花提示
    /// </summary>
    public const string RECEIVE_FLOWER_POP = "UI/Common/ReceiveFlowerPop";

	/// <summary>
	/// 个人信息界面
	/// </summary>
	public const string INFO_UI_WIN = "UI/Info/InfoUIWin";
	/// <summary>
	/// 等级提升
	/// </summary>
	public const string LV_UP_POP = "UI/Info/LVUpPop";
	/// <summary>
	/// 个人信息
	/// </summary>
	public const string GRXX_UI_WIN = "UI/Info/GrxxUIWin";
	/// <summary>
	/// 账号信息
	/// </summary>
	public const string ZHXX_UI_WIN = "UI/Info/ZhxxUIWin";
	/// <summary>
	/// 切换账号
	/// </summary>
	public const string CHANGE_ACCID_POP = "UI/Info/ChangeAccIdPop";
	/// <summary>
	/// 注册
	/// </summary>
	public const string REGISTER_POP = "UI/Info/RegisterPop";
	/// <summary>
	/// 找回密码
	/// </summary>
	public const string FIND_PWD_POP = "UI/Info/FindPwdPop";
	/// <summary>
	/// 获取验证码
	/// </summary>
	public const string GET_CODE_POP = "UI/Info/GetCodePop";
	/// <summary>
	/// 选择头像
	/// </summary>
	public const string CHOOSE_HEAD_POP = "UI/Info/ChooseHeadPop";
	/// <summary>
	/// 修改昵称
	/// </summary>
	public const string CHANGE_NICK_POP = "UI/Info/ChangeNickPop";
	/// <summary>
	/// 发送喇叭
	/// </summary>
	public const string SEND_NOTICE_POP = "UI/Info/SendNoticePop";
    /// <summary>
    /// 选择
    /// </summary>
    public const string CHOOSE_POP = "UI/Info/ChoosePop";
	/// <summary>
	/// 选择头像框
	/// </summary>
	public const string CHOOSE_KUANG_POP = "UI/Info/ChoosekuangPop";
	/// <summary>
	/// 移除绑定邀请码
	/// </summary>
	public const string REMOVE_BIND_CODE_POP = "UI/Info/RemoveBindCodePop";
	/// <summary>
	/// 输入邀请码
	/// </summary>
	public const string NEW_USER_GET_CODE_POP = "UI/Info/NewUserGetCodePop";

	/// <summary>
	/// 排行榜界面
	/// </summary>
	public const string RANK_UI_WIN = "UI/Rank/RankUIWin";
	/// <summary>
	/// 查看玩家信息
	/// </summary>
	public const string RANK_ROLE_INFO_POP = "UI/Rank/RankRoleInfoPop";

	/// <summary>
	/// 好友界面
	/// </summary>
	public const string FRIEND_UI_WIN = "UI/Friend/FriendUIWin";
	/// <summary>
	/// 好友搜索
	/// </summary>
	public const string FRIEND_SEARCH_POP = "UI/Friend/FriendSearchPop";

	/// <summary>
	/// 商店界面
	/// </summary>
	public const string STORE_UI_WIN = "UI/Store/StoreUIWin";
	/// <summary>
	/// 领钻石
	/// </summary>
	public const string FREE_ZUAN_POP_WIN = "UI/Store/FreeZuanPopWin";
	/// <summary>
	/// 角色商店界面
	/// </summary>
	public const string STORE_ROLE_WIN = "UI/Store/StoreRoleWin";
	/// <summary>
	/// 道具商店界面
	/// </summary>
	public const string STORE_DJ_WIN = "UI/Store/StoreDjWin";

	/// <summary>
	/// 系统聊天界面
	/// </summary>
	public const string CHAT_UI_WIN = "UI/Chat/ChatUIWin";

	/// <summary>
	/// 金币快捷
	/// </summary>
	public const string BUY_COIN_POP_WIN = "UI/Activity/BuyCoinPopWin";
	/// <summary>
	/// 购买提示
	/// </summary>
	public const string REWARD_INFO_POP = "UI/Activity/RewardInfoPop";
	/// <summary>
	/// 首冲
	/// </summary>
	public const string FIRST_POP = "UI/Activity/FirstPop";
	/// <summary>
	/// 签到
	/// </summary>
	public const string DAILY_SGIN_WIN = "UI/Activity/DailySginWin";
	/// <summary>
	/// 累计提示
	/// </summary>
	public const string COUNT_REWARD_INFO_POP = "UI/Activity/CountRewardInfoPop";

	/// <summary>
	/// 邮箱界面
	/// </summary>
	public const string MAIL_WIN = "UI/Mail/MailWin";
	/// <summary>
	/// 邮件详细
	/// </summary>
	public const string MAIL_INFO_POP = "UI/Mail/MailInfoPop";

	/// <summary>
	/// 社交界面
	/// </summary>
	public const string SOCIAL_UI_WIN = "UI/Social/SocialUIWin";
	/// <summary>
	/// 相册界面
	/// </summary>
	public const string PHOTO_ALBUM_UI_WIN = "UI/Social/PhotoAlbumUIWin";
	/// <summary>
	/// 送花子界面
	/// </summary>
	public const string SEND_FLOWER_POP = "UI/Social/SendFlowerPop";
	/// <summary>
	/// 战斗信息
	/// </summary>
	public const string BATTLE_INFO_POP = "UI/Social/BattleInfoPop";
	/// <summary>
	/// 鲜花排行
	/// </summary>
	public const string FLOWER_POP = "UI/Social/FlowerPop";
	/// <summary>
	/// 赠送横幅
	/// </summary>
	public const string SEND_FROM_POP = "UI/Social/SendFromPop";
	/// <summary>
	/// 发送横幅
	/// </summary>
	public const string SEND_SELF_FROM_POP = "UI/Social/SendSelfFromPop";
	/// <summary>
	/// 当前赛季详情
	/// </summary>
	public const string CUR_SEASON_INFO_POP = "UI/Social/CurSeasonInfoPop";
	/// <summary>
	/// 赛季详情
	/// </summary>
	public const string SEASON_INFO_POP = "UI/Social/SeasonInfoPop";
    /// <summary>
    /// 荣耀标识
    /// </summary>
    public const string SEASON_JIFEN_SHOW = "UI/Social/SeasonJifenShow";
    /// <summary>
    /// 赛季属性说明
    /// </summary>
    public const string SEASON_INFO_SHOW_POP = "UI/Social/SeasonInfoShowPop";

	/// <summary>
	/// 贪吃蛇对战seaview
	/// </summary>
	public const string SNAKE_BATTLE_VIEW_WIN = "UI/Snake/SnakeBattleViewWin";
	/// <summary>
	/// 贪吃蛇对战game over
	/// </summary>
	public const string GAME_OVER_POP = "UI/Snake/GameOverPop";
	/// <summary>
	/// 贪吃蛇对战 grade over
	/// </summary>
	public const string BATTLE_OVER_WIN = "UI/Snake/BattleOverWin";

	/// <summary>
	/// 贪吃蛇独立游戏seaview
	/// </summary>
	public const string STANDALONE_SNAKE_BATTLE_VIEW_WIN = "UI/Standalone/StandaloneSnakeBattleViewWin";
	/// <summary>
	/// 贪吃蛇独立游戏game over
	/// </summary>
	public const string STANDALONE_GAME_OVER_POP = "UI/Standalone/StandaloneGameOverPop";
	/// <summary>
	/// 贪吃蛇独立游戏时间到
	/// </summary>
	public const string STANDALONE_TIME_OVER_POP = "UI/Standalone/StandaloneTimeOverPop";

	/// <summary>
	/// Login, account selection, registration and password recovery popups kept under UI/JJIOS.
	/// Each constant repeats its prefab file name, so a renamed prefab needs the matching constant
	/// changed.
	/// </summary>
	public const string JJ_IOS_LOGIN_POP = "UI/JJIOS/JJIOSLoginPop";
	public const string JJ_IOS_SELECT_ACC_POP = "UI/JJIOS/JJIOSSelectAccPop";
	public const string JJ_IOS_REGISTER_POP = "UI/JJIOS/JJIOSRegisterPop";
	public const string JJ_IOS_FIND_PWD_GET_CODE_POP = "UI/JJIOS/JJIOSFindPwdGetCodePop";
	public const string JJ_IOS_FIND_PWDPOP = "UI/JJIOS/JJIOSFindPwdPop";
	public const string JJ_IOS_FIND_PWD_NOT_BIND_POP = "UI/JJIOS/JJIOSFindPwdNotBindPop";
}
