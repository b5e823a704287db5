/// <summary>
/// Login kinds, sent as int with the login; a role created without a JJ account goes as 0.
/// </summary>
public enum loginType
{
	mmDev = 0,
	mmAcc = 1,
	jjAcc = 2
}

/// <summary>
/// Rank boards; the value is the board sent with the rank ask and read back as RankVO.ranktype.
/// </summary>
public enum rankType
{
	lv = 0,
	win = 1,
	weight = 2,
	flower = 3,
	kill = 4,
	mei_li = 5,
	fans = 6,
	duanwei = 7
}

/// <summary>
/// Period of a rank board, sent as int.
/// </summary>
public enum subTabType
{
	all = 0,
	day = 1,
	week = 2
}

public enum infoType
{
	grxx = 0,
	zhxx = 1
}

/// <summary>
/// Chat window tabs, numbered as the tunnels they show.
/// </summary>
public enum EChatTab
{
	world = 1,
	team = 2,
	sys = 3,
	horn = 4,
	pm = 5
}

/// <summary>
/// Chat tunnel of a message (StChat.tunnel, an int): 1 world, 2 guild, 4 horn as the chat count asks use them.
/// </summary>
public class EChatTunnel
{
	public const int world = 1;
	public const int guild = 2;
	public const int system_once = 3;
	public const int horn = 4;
	public const int pm = 5;
	public const int system_loop = 6;
}

public enum EChangeHeadTab
{
	sys = 0,
	diy = 1
}

public enum EChangeTab
{
	head = 0,
	kuang = 1
}

public enum EFriendType
{
	follow = 0,
	fans = 1,
	enemy = 2,
	hufen = 3,
	pingbi = 4
}

public enum ERoleTab
{
	jyxx = 0
}

/// <summary>
/// The server's room type of a player (-1 when in no room).
/// </summary>
public enum ERoomType
{
}

public enum ESettingType
{
	sys = 0,
	pos = 1
}

public enum ESocialType
{
	info = 0,
	photo = 1,
	season = 2
}

public enum EStoreType
{
	role = 0,
	dj = 1,
	free = 2
}

/// <summary>
/// Reward kinds of RewardDropVO.type; ball and avatarKuang are counted in days.
/// </summary>
public enum RewardType
{
	ball = 0,
	coin = 1,
	rmb = 2,
	mohe_item = 3,
	flower_item = 4,
	laba_item = 5,
	avatarKuang = 7
}

/// <summary>
/// Sign-in day state as the server sends it (DailySignVO.state, an int): 0 can claim, 1 claimed, 2 cannot claim.
/// </summary>
public class SignState
{
	public const int nosign = 0;
	public const int signed = 1;
	public const int nsign = 2;
}

public enum eSignState
{
	NotGetReward = 0,
	GettedReward = 1,
	CanNotGet = 2
}
