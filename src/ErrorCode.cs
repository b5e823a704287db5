/// <summary>
/// Integer result codes, one named constant per value, grouped in numeric blocks: single digits,
/// then blocks by hundreds from 101 to 1804, then blocks by thousands from 10001 to 17004. Each
/// value appears once, so a code maps back to exactly one name. Because they are public const, the
/// numbers are copied into every compiled caller, and changing one means rebuilding the code that
/// uses it.
/// </summary>
public class ErrorCode
{
	/// <summary>
	/// The only zero value; every other constant in the class is positive.
	/// </summary>
	public const int SUCCESS = 0;

	public const int SYSTEM_ERROR = 1;

	public const int SESSION_EXPIRE = 2;

	public const int MODULE_NOTE_OPEN = 3;

	/// <summary>
	/// The hundreds digit groups the early codes: 101 to 112 here, then 201 to 211, 301 to 304, 401
	/// to 405, 501 to 504, 601 to 607 and 701 to 704, each run without gaps.
	/// </summary>
	public const int NO_ROLE = 101;

	public const int NOT_LOGIN = 102;

	public const int HAS_ROLE = 103;

	public const int HAS_NICKNAME = 104;

	public const int PWD_ERROR = 105;

	public const int ACCOUNT_ERROR = 106;

	public const int NICKNAME_NULL = 107;

	public const int NICKNAME_LENGTH = 108;

	public const int DEVID_NULL = 109;

	public const int NICKNAME_ERROR = 110;

	public const int NICKNAME_IEAGL = 111;

	/// <summary>
	/// CODE_ERROR (112) and CODE_ERROR_MINUTE (1302) are separate values, so a check for one does
	/// not match the other.
	/// </summary>
	public const int CODE_ERROR = 112;

	public const int RMB_NOT_REQUIRED = 201;

	public const int COIN_NOT_REQUIRED = 202;

	public const int LV_ERROR = 203;

	public const int NAME_ILLAGLE = 204;

	public const int TEAMCOIN_NOT_REQUIRED = 205;

	public const int SELL_ERROR = 206;

	public const int FILEID_NOT_FIND = 207;

	public const int PHOTOWALL_MAX_COUNT = 208;

	public const int SPORE_TIME_OVER = 209;

	public const int TEAMPIC_COUNT_ERROR = 210;

	public const int NO_HAS_GOODS = 211;

	public const int HAS_ROOM = 301;

	public const int ROOM_FULL = 302;

	public const int VHROOM_LEVEL_NOT_FULL = 303;

	public const int ROOM_HAS_END = 304;

	public const int HAS_GROUP = 401;

	/// <summary>
	/// TEAM_FULL is 402, while TEAM_PEOPLE_FULL further down is 915; they are distinct codes.
	/// </summary>
	public const int TEAM_FULL = 402;

	public const int NOT_TEAMLEADER = 403;

	public const int TEAM_STATE_ERROR = 404;

	public const int GROUP_NO_DOUBLEFRIEND = 405;

	public const int EQUIP_NOT_FIND = 501;

	public const int EQUOP_TIME_OVER = 502;

	public const int HAS_EQUIP = 503;

	public const int EQUIP_NOT_SALE = 504;

	public const int NOT_FIND_PLAYER = 601;

	public const int NOT_FIND_CHARACTER = 602;

	public const int SKILL_COOL_DOWN = 603;

	public const int SKILL_NOT_EQUIP = 604;

	public const int TARGET_HAS_NO_ROOM = 605;

	public const int SKILL_CANT_USE = 606;

	public const int POWER_VALUE_ERROR = 607;

	public const int PIC_NOT_FIND = 701;

	public const int PIC_TIME_OVER = 702;

	public const int HAS_PIC = 703;

	public const int PIC_NOT_SALE = 704;

	public const int ACHIEVEMENT_UNFINISHED = 801;

	/// <summary>
	/// 901 to 938 is the longest unbroken run in the class, 38 codes in a row.
	/// </summary>
	public const int NOT_INVITE_TEAMLEADER = 901;

	public const int NOT_CHANGE_NOTICE = 902;

	public const int NOTICELENGTH_MAX = 903;

	public const int TEAM_DISSOLUTION = 904;

	public const int HAS_TEAMNAME = 905;

	public const int MESSAGE_EXIST = 906;

	public const int SEASONRANK_ERROR = 907;

	public const int NO_PERMISSIONS = 908;

	public const int NO_PEOPLE = 909;

	public const int TEAMNAME_LENGTH_ERROR = 910;

	public const int NO_ACCOUNTID = 911;

	public const int VICELEADER_FULL = 912;

	public const int HAVE_TEAM = 913;

	public const int TEAM_APPLY_MAX = 914;

	public const int TEAM_PEOPLE_FULL = 915;

	public const int TEAM_NULL = 916;

	public const int ROLE_OFFLINE = 917;

	public const int TEAM_NOT_EXIST = 918;

	public const int GUIDE_DONATE_COUNT_ERROR = 919;

	public const int TEAMNAME_IEAGL = 920;

	public const int GUIDE_DONATE_VAL_ERROR = 921;

	public const int TEAM_OPEN_LV = 922;

	public const int NOTICE_IEAGL = 923;

	public const int TARGET_LV_ERROR = 924;

	public const int TARGET_SEASONRANK_ERROR = 925;

	public const int BATTLE_BEGIN = 926;

	public const int GROUP_NULL = 927;

	public const int TEAMID_NOT_SAME = 928;

	public const int TEAMBATTLE_DONT_CHANGETEAM = 929;

	public const int TEAMBATTLE_COUNT_ERROR = 930;

	public const int TEAMBATTLE_CLOSE = 931;

	public const int TEAMBATTLE_GROUP_CLOSE = 932;

	public const int TEAMBATTLE_PIPEI_ERROR = 933;

	public const int TEAMBATTLE_BEGIN = 934;

	public const int TEAMBATTLEING_NOPLAYGAME = 935;

	public const int TARGAME_IS_TEAMBATTLEING = 936;

	public const int DONT_WATCH_MINE_TEAMBATTLE = 937;

	public const int TRANSFER_TIME_ERROR = 938;

	/// <summary>
	/// From 1001 to 1804 the blocks go by hundreds past one thousand: 1001 to 1004, 1101 to 1103,
	/// 1201 to 1204, and so on up to the 1800 block.
	/// </summary>
	public const int NOT_MESSAGE = 1001;

	public const int CONTENT_LENTH_MAX = 1002;

	public const int CONTENT_IEAGL = 1003;

	public const int FEEDBACK_WEEKNUM_ERROR = 1004;

	public const int MAXLEVEL_PIC = 1101;

	public const int UPGRADE_NOT_ENOUGH = 1102;

	public const int DAILYMAGICBOX_NOT_REQUIRED = 1103;

	public const int NO_CHAT_COUNT = 1201;

	public const int CANT_SEND_CONTENT = 1202;

	public const int CHAT_LV_REQUIRED = 1203;

	public const int NO_DOUBOUBLE = 1204;

	public const int VALIDATION_ERROR = 1301;

	public const int CODE_ERROR_MINUTE = 1302;

	/// <summary>
	/// SIGN_ERROR (1401) and ADV_SIGN_ERROR (12001) are different codes.
	/// </summary>
	public const int SIGN_ERROR = 1401;

	public const int FOLLOWS_MAX = 1402;

	public const int NOT_HAS_MAIL = 1501;

	public const int OVERDUE_MAIL = 1502;

	public const int NOT_VOTE = 1503;

	public const int VOTE_AGAIN = 1504;

	public const int VOTE_CLOSE = 1505;

	public const int NOT_RETROACTIVE = 1601;

	public const int SIGN_DAY_ERROR = 1602;

	public const int FLOWER_REQUIRED = 1701;

	public const int NO_VOICE = 1702;

	/// <summary>
	/// This block holds 1801, 1802 and 1804; no constant has the value 1803.
	/// </summary>
	public const int MSDK_LOGIN_PASSWORD_ERROR = 1801;

	public const int MSDK_LOGIN_TIME_ERROR = 1802;

	public const int PAY_ERROR = 1804;

	/// <summary>
	/// 10001 to 10019 run without gaps. PASSWORD_ERROR (10007) is a separate value from PWD_ERROR
	/// (105).
	/// </summary>
	public const int NO_BALL_BATTLE_INFO = 10001;

	public const int NO_BALL_ACHIEVEMENT = 10002;

	public const int NO_BALL_SOCIAL = 10003;

	public const int NO_BALL_MESSAGE = 10004;

	public const int NO_BALL_PIC = 10005;

	public const int ACCOUNTID_HAVE = 10006;

	public const int PASSWORD_ERROR = 10007;

	public const int DONATE_INFO_ERROR = 10008;

	public const int PHONE_ERROR = 10009;

	public const int NO_SELECT_ROLEINFO = 10010;

	public const int LEADER_NOT_JOIN_TEAM = 10011;

	public const int NO_BALL_MAGIC_BOX = 10012;

	public const int NO_BALL_CHAT = 10013;

	public const int NO_BALL_SIGN = 10014;

	public const int NO_BALL_TEAMTASK = 10015;

	public const int DIYPIC_ERROR = 10016;

	public const int PINGBI_SIZ_MAX = 10017;

	public const int SEASON_STATE_CLOSE = 10018;

	public const int NO_BALL_ROLE_RANK = 10019;

	/// <summary>
	/// Each thousand from 11000 to 17000 starts a block. 11000 and 12000 begin at the round number,
	/// while the blocks from 13001 to 17001 begin one above it.
	/// </summary>
	public const int SPEAK_STATE_ERROR = 11000;

	public const int SPEAK_ROOM_STATE_ERROR = 11001;

	public const int SPEAK_GUANZHU_STATE_ERROR = 11002;

	public const int ADV_TIME_ERROR = 12000;

	public const int ADV_SIGN_ERROR = 12001;

	public const int CAN_NOT_JOIN_NORMAL_ROOM = 13001;

	public const int CAN_NOT_JOIN_ANONYMOUS_ROOM = 13002;

	public const int DEV_CANT_LOGIN = 14001;

	public const int SERVER_NOT_SERVICE = 15001;

	/// <summary>
	/// WATCH_NUM_ERROR (15002) and WATCH_NUM_FULL (17004) are separate codes in different blocks.
	/// </summary>
	public const int WATCH_NUM_ERROR = 15002;

	public const int FLOWER_STATE_ERROR = 15003;

	public const int BIND_STATE_ERROR = 16001;

	public const int ROLE_HAS_BIND = 16002;

	public const int TOUHUAN_ID_ERROR = 17001;

	public const int SHUAPING_ERROR = 17002;

	public const int NOT_GUANZHAN = 17003;

	public const int WATCH_NUM_FULL = 17004;
}
