using System;
using System.Linq;
using Xunit;

// The online battle: the room push links the game to a battle server on this machine (a second stand-in,
// since the fixture's port is only known after its reply lines are read).
[Collection("Game")]
public class OnlineBattleJobTests
{
	const string Login = "C2GSNewLoginAsk -> LoginBack 0 [\"acc1\", \"127.0.0.1\", \"\"]\n";
	// Begin play: own role 7, 120 s, room 3000 wide in 3x3 screens; players 7 Me, 8 Bob; a first frame with both snakes and two foods.
	const string Room = "C2GSEnterRoomAsk -> EnterRoomBack 0\n"
		+ "push SnakeBeginPlayBack 0 [7, 120, 3000, 3] after C2GSEnterRoomAsk\n"
		+ "push SnakeNewUserPush 0 [[[7, \"Me\", \"\", \"\", 10001], [8, \"Bob\", \"\", \"\", 10002]]] after C2GSEnterRoomAsk\n"
		+ "push SnakeFrameUpdate 0 [[[7, 1, [[1, 1, 0, 0], [1, 2, 10, 0]], 100], [8, 2, [[2, 1, 50, 50], [2, 2, 60, 50]], 100]], [], [], [], [], [[1, 30, 30, 100], [2, 40, 40, 100]], [], [], [8, 7], 12, [20, 12]] after C2GSEnterRoomAsk\n";
	const string End = "push GameEnd 0 [[[1, 8, \"Bob\", 900, 4, 50, 20, 10002, 1, \"\"], [2, 7, \"Me\", 300, 1, 30, 10, 10001, 2, \"\"]], [2, 7, \"Me\", 300, 1, 30, 10, 10001, 2, \"\"], [0, 0], 0] after C2GSSnakeBoost\n";

	// The fixture's login server (PORT in its lines = the battle server's port) and the battle server.
	sealed class Match : IDisposable
	{
		public readonly StandInServer Battle;
		public readonly GameRun Game;
		public Match(string battle, string login = "")
		{
			Battle = new StandInServer(0, battle);
			Battle.Start();
			Game = new GameRun((Login + login + "C2GSBeginPlayAsk -> BeginPlayBack 0\npush PushRoomInfo 0 [7, 55, \"127.0.0.1\", PORT] after C2GSBeginPlayAsk\n").Replace("PORT", Battle.Port.ToString()));
			Assert.True(Game.Shows("MainUIWin"), Game.Screen());
		}
		public void Play()
		{
			Game.Do("click m_btn_start");
			Assert.True(Game.Shows("m_txt_nick \"Bob\""), Game.Screen());
		}
		// A finger put down and moved right: moves (100, 0).
		public void Steer()
		{
			Game.Do("touch 100 100");
			Game.Do("drag 160 100 160 100");
		}
		// One tap on the boost button: one boost (boosts are 0.1 s apart).
		public void Boost()
		{
			Game.Do("frames 6");
			Game.Do("press m_btn_r_jiasu");
			Game.Do("unpress m_btn_r_jiasu");
		}
		public void Dispose()
		{
			Game.Dispose();
			Battle.Stop();
		}
	}

	// The screen without indents, so a label can be checked with the one after it.
	static string Flat(GameRun game)
	{
		return string.Join("\n", game.Screen().Split('\n').Select(l => l.Trim()));
	}


	[Fact]
	public void QuickMatchLinksTheBattleServerAndShowsTheRoom()
	{
		using (Match m = new Match(Room))
		{
			m.Play();
			string s = m.Game.Screen();
			Assert.Contains("m_txt_nick \"Me\"", s);
			Assert.Contains("m_txt_len \"12\"", s);
			Assert.Contains("m_txt_time \"02:00\"", s);
			Assert.Equal(2, s.Split('\n').Count(l => l.Contains("SnakeFoodItem(Clone)")));
			Assert.True(s.IndexOf("m_txt_num \"20m\"") < s.IndexOf("m_txt_num \"12m\""), s);
			Assert.Equal(0, m.Game.Server.Received<C2GSBeginPlayAsk>().Single().roomType);
			Assert.Equal(55, m.Battle.Received<C2GSEnterRoomAsk>().Single().enterRoom.roomId);
			Assert.Empty(m.Game.Server.Received<C2GSEnterRoomAsk>());
		}
	}

	// Broadcasts in a battle: the battle window's banner, empty at first, shows a horn that comes mid-battle at once, the system ones 10 s apart after it.
	[Fact]
	public void BroadcastsShowOnTheBattleBanner()
	{
		string radio = "push SendSystemRadioInfo 0 [[[\"Maintenance at 2am\", \"\", 3, \"1700000000000\", -1, 0, 0, 0], [\"Double points\", \"\", 3, \"1700000001000\", -1, 0, 0, 0]], [\"\", \"\"]] after C2GSSnakeMove\n"
			+ "push SendSmallRadioInfo 0 [[[\"Sale!\", \"Ann\", 4, \"1700000200000\", 10001, 5, 2, 0]], [\"\"], [-1]] after C2GSSnakeMove\n";
		using (Match m = new Match(Room + radio))
		{
			m.Play();
			Assert.Contains("HornInfoItem\nm_txt_nick \"\"\nm_txt_horn \"\"", Flat(m.Game));
			m.Steer();
			m.Game.Do("wait 1");
			Assert.Contains("HornInfoItem\nm_txt_nick \"Ann: \"\nm_txt_horn \"Sale!\"", Flat(m.Game));
			m.Game.Do("frames 600");
			Assert.Contains("m_txt_horn \"Double points\"", m.Game.Screen());
			m.Game.Do("frames 600");
			Assert.Contains("m_txt_horn \"Maintenance at 2am\"", m.Game.Screen());
		}
	}

	[Fact]
	public void SteerAndBoostSendMovesAndFramesUpdateTheView()
	{
		// After a move: snake 1's head moves and grows, a food appears, Bob eats food 1, 2 kills, Bob born invincible, 3 watchers.
		string pushes = "push SnakeFrameUpdate 0 [[], [[1, 3, 20, 0]], [], [[1, 1]], [[1, 20, 0, 10, 0, 120]], [[3, 90, 90, 100]], [[2, [1]]], [], [7, 8], 30, [30, 20]] after C2GSSnakeMove\n"
			+ "push SnakeMyKillNum 0 [2] after C2GSSnakeMove\npush SnakeBornWudi 0 [[[2, 0]]] after C2GSSnakeMove\npush WatcherNum 0 [3] after C2GSSnakeMove\n";
		using (Match m = new Match(Room + pushes))
		{
			m.Play();
			m.Game.Do("touch 100 100");
			m.Game.Do("drag 160 100 100 160");
			m.Game.Do("release");
			Assert.True(m.Game.Shows("m_txt_watch \"3\""), m.Game.Screen());
			string s = m.Game.Screen();
			Assert.Contains("m_txt_len \"30\"", s);
			Assert.Contains("Kills: 2", s);
			Assert.Contains("BattleRankItem(Clone)\nm_txt_rank \"\"\nm_txt_nick \"Me\"\nm_txt_num \"30m\"", Flat(m.Game));
			// The moves reach the stand-in on its own thread: wait for the last one.
			string[] moves = null;
			Assert.True(m.Game.Until(() => (moves = m.Battle.Received<C2GSSnakeMove>().Select(v => v.x + "," + v.y).ToArray()).LastOrDefault() == "0,100"), string.Join(" ", moves));
			Assert.Equal("100,0", moves[0]);
			m.Game.Do("press m_btn_r_jiasu");
			Assert.True(m.Game.Until(() => m.Battle.Received<C2GSSnakeBoost>().Count >= 2));
			m.Game.Do("unpress m_btn_r_jiasu");
			int boosts = m.Battle.Received<C2GSSnakeBoost>().Count;
			m.Game.Do("frames 60");
			Assert.Equal(boosts, m.Battle.Received<C2GSSnakeBoost>().Count);
		}
	}

	[Fact]
	public void DyingOffersRetryAndBack()
	{
		string dead = "push PlayerDead 0 [3, 250, \"Bob\", 40, 12] after C2GSSnakeBoost\nC2GSQuitGameAsk -> QuitGameBack 0\n";
		using (Match m = new Match(Room + dead))
		{
			m.Play();
			m.Boost();
			Assert.True(m.Game.Shows("m_txt_title \"You were eaten by Bob\""), m.Game.Screen());
			Assert.Contains("m_txt_weight \"250\"", m.Game.Screen());
			m.Game.Do("click GameOverPop/m_btn_start");
			Assert.True(m.Game.Until(() => !m.Game.Screen().Contains("GameOverPop")), m.Game.Screen());
			Assert.Equal(2, m.Battle.Received<C2GSEnterRoomAsk>().Count);
			m.Boost();
			Assert.True(m.Game.Shows("GameOverPop"), m.Game.Screen());
			m.Game.Do("click GameOverPop/m_btn_back");
			m.Game.Do("click Alert/m_btn_cancel");
			Assert.Contains("GameOverPop", m.Game.Screen());
			Assert.Empty(m.Battle.Received<C2GSQuitGameAsk>());
			m.Game.Do("click GameOverPop/m_btn_back");
			m.Game.Do("click Alert/m_btn_ok");
			Assert.True(m.Game.Shows("MainUIWin"), m.Game.Screen());
			Assert.Single(m.Battle.Received<C2GSQuitGameAsk>());
		}
	}

	[Fact]
	public void LeavingAsksFirstThenGoesBackToMain()
	{
		using (Match m = new Match(Room + "C2GSQuitGameAsk -> QuitGameBack 0\n"))
		{
			m.Play();
			m.Game.Do("click m_btn_quit");
			Assert.True(m.Game.Shows("Leave the battle?"), m.Game.Screen());
			m.Game.Do("click Alert/m_btn_ok");
			Assert.True(m.Game.Shows("MainUIWin"), m.Game.Screen());
			Assert.Single(m.Battle.Received<C2GSQuitGameAsk>());
			Assert.True(m.Game.Until(() => m.Game.Server.Received<C2GSNewLoginAsk>().Count == 2));
		}
	}

	[Fact]
	public void MatchResultsListEveryRowAndGoBackToMain()
	{
		using (Match m = new Match(Room + End))
		{
			m.Play();
			m.Boost();
			Assert.True(m.Game.Shows("BattleOverWin"), m.Game.Screen());
			string s = Flat(m.Game);
			Assert.Contains("m_grid_list\nBattleOverItem(Clone)\nm_txt_rank \"\"\nm_txt_nick \"Bob\"\nm_txt_score \"900m\"\nm_txt_kill \"4\"", s);
			Assert.Contains("BattleOverItem(Clone)#2\nm_txt_rank \"\"\nm_txt_nick \"Me\"", s);
			Assert.Contains("selfItem\nm_txt_rank \"\"\nm_txt_nick \"Me\"", s);
			Assert.True(m.Game.Until(() => m.Game.Server.Received<C2GSNewLoginAsk>().Count == 2));
			m.Game.Do("click BattleOverWin/m_btn_back");
			Assert.True(m.Game.Shows("MainUIWin"), m.Game.Screen());
		}
	}

	// No frame for over 10 s after a move: the reconnect prompt; a room that has ended (304) goes back to Main.
	[Fact]
	public void LostBattleLinkReconnectsAndAnEndedRoomGoesBackToMain()
	{
		using (Match m = new Match(Room + "C2GSReconectAsk -> ReconectBack 304\n"))
		{
			m.Play();
			m.Game.Do("frames 660");
			m.Steer();
			Assert.True(m.Game.Shows("m_txt_content \"Connection lost\""), m.Game.Screen());
			m.Game.Do("click Confirm/m_btn_ok");
			Assert.True(m.Game.Shows("MainUIWin"), m.Game.Screen());
			C2GSReconectAsk ask = m.Battle.Received<C2GSReconectAsk>().Single();
			Assert.Equal(55, ask.roomId);
		}
	}

	[Fact]
	public void ReconnectedBattleSteersAgain()
	{
		using (Match m = new Match(Room + "C2GSReconectAsk -> ReconectBack 0\npush SnakeFrameUpdate 0 [[], [], [], [], [], [], [], [], [7, 8], 14, [14, 20]] after C2GSReconectAsk\n"))
		{
			m.Play();
			m.Game.Do("frames 660");
			m.Steer();
			m.Game.Do("click Confirm/m_btn_ok");
			Assert.True(m.Game.Shows("m_txt_len \"14\""), m.Game.Screen());
			Assert.DoesNotContain("Confirm", m.Game.Screen());
			int moves = m.Battle.Received<C2GSSnakeMove>().Count;
			m.Steer();
			Assert.True(m.Game.Until(() => m.Battle.Received<C2GSSnakeMove>().Count > moves));
		}
	}

	// Bob's results row opens his card (playing in room type 2; online 0 = offline).
	static Match Card(string login, int online = 1)
	{
		Match m = new Match(Room + End, login + "C2GSGetOtherRoleAsk -> GetOtherRoleBack 0 [8, \"Bob\", 5, 10002, 0, 0, 0, 0, 0, 0, 0, 2, " + online + ", 2, 1, \"\", \"\", [], \"\", 0, 0, 2, 0, 0]\n");
		m.Play();
		m.Boost();
		Assert.True(m.Game.Shows("BattleOverWin"), m.Game.Screen());
		m.Game.Do("click BattleOverItem(Clone)");
		Assert.True(m.Game.Shows("m_txt_name \"Bob\""), m.Game.Screen());
		return m;
	}

	[Fact]
	public void WatchAPlayerFromHisCard()
	{
		using (Match m = Card("C2GSWatchGame -> WatchGame 0 [8, 56, \"127.0.0.1\", PORT]\n"))
		{
			m.Game.Do("click m_btn_gz");
			Assert.True(m.Game.Shows("SnakeBattleViewWin"), m.Game.Screen());
			Assert.DoesNotContain("jiasu", m.Game.Screen());
			Assert.Equal(8, m.Game.Server.Received<C2GSWatchGame>().Single().roleId);
			StEnterRoom room = m.Battle.Received<C2GSEnterRoomAsk>().Last().enterRoom;
			Assert.Equal(56, room.roomId);
			Assert.Equal(8, room.type);
			int moves = m.Battle.Received<C2GSSnakeMove>().Count;
			m.Steer();
			Assert.Equal(moves, m.Battle.Received<C2GSSnakeMove>().Count);
		}
	}

	[Fact]
	public void JoinAPlayersMatchFromHisCard()
	{
		using (Match m = Card("C2GSJoinBattleAsk -> JoinBattleBack 0\npush PushRoomInfo 0 [7, 57, \"127.0.0.1\", PORT] after C2GSJoinBattleAsk\n"))
		{
			m.Game.Do("click m_btn_add");
			Assert.True(m.Game.Shows("SnakeBattleViewWin"), m.Game.Screen());
			Assert.Contains("m_btn_r_jiasu", m.Game.Screen());
			Assert.DoesNotContain("SocialUIWin", m.Game.Screen());
			Assert.Equal(8, m.Game.Server.Received<C2GSJoinBattleAsk>().Single().roleId);
			Assert.Equal(57, m.Battle.Received<C2GSEnterRoomAsk>().Last().enterRoom.roomId);
		}
	}

	[Fact]
	public void AnOfflinePlayersCardCannotBeWatchedOrJoined()
	{
		using (Match m = Card("", 0))
		{
			Assert.Contains("m_btn_gz \"\" disabled", m.Game.Screen());
			m.Game.Do("click m_btn_gz");
			m.Game.Do("click m_btn_add");
			Assert.Empty(m.Game.Server.Received<C2GSWatchGame>());
			Assert.Empty(m.Game.Server.Received<C2GSJoinBattleAsk>());
		}
	}
}
