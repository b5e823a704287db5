using System.Collections.Generic;
using System.Linq;
using Xunit;

// Friends (FriendUIWin, FriendSearchPop) and rankings (RankUIWin), from the main window through the stand-in server.
[Collection("Game")]
public class FriendRankJobTests
{
	const string Login = "C2GSNewLoginAsk -> LoginBack 0 [\"acc1\", \"127.0.0.1\", \"\"]\n";
	// StNewFriend: roleId, lv, nickname, picId, roomType, state, sex, cosDiyPicId, friendState; then pages, page, touhuanIds.
	const string Follow = "C2GSGetNewFriendAsk -> GetNewFriendBack 0 [[[11, 5, \"Ann\", 1, -1, 0, 1, \"\", 1], [12, 7, \"Bob\", 2, 3, 0, 2, \"\", 0]], 2, 1, [0, 0]]\n";

	static GameRun Open(string replies, string button)
	{
		GameRun game = new GameRun(Login + replies);
		Assert.True(game.Shows("MainUIWin"), game.Screen());
		game.Do("click " + button);
		return game;
	}


	[Fact]
	public void FriendTabsShowEachListAndPage()
	{
		string replies = Follow
			+ "C2GSGetNewDoubleFriendAsk -> GetNewDoubleFriendABack 0 [[[11, 5, \"Ann\", 1, -1, 0, 1, \"\", 1]], 1, 1, [0]]\n"
			+ "C2GSGetNewFansAsk -> GetNewFansBack 0 [[[13, 2, \"Cy\", 1, -1, 0, 1, \"\", 0], [14, 3, \"Di\", 1, -1, 0, 2, \"\", 0]], 1, 1, [0, 0]]\n"
			+ "C2GSGetNewChourenAsk -> GetNewChourenBack 0 [[[15, 4, 6, 1, \"Ed\", 2, 0, 1, \"\"]], 1, 1, [0]]\n"
			+ "C2GSGetNewPingbiListAsk -> GetNewPingbiListBack 3\n";
		using (GameRun game = Open(replies, "m_btn_qz"))
		{
			Assert.True(game.Shows("m_txt_page \"1/2\""), game.Screen());
			Assert.Contains("m_txt_name \"Bob\"", game.Screen());
			game.Do("click m_btn_left");
			game.Do("click m_btn_right");
			Assert.True(game.Until(() => game.Server.Received<C2GSGetNewFriendAsk>().Count == 2));
			Assert.Equal(2, game.Server.Received<C2GSGetNewFriendAsk>()[1].count);
			game.Do("click FriendTabItem(Clone)#3");
			Assert.True(game.Shows("m_txt_name \"Di\""), game.Screen());
			Assert.DoesNotContain("m_btn_del", game.Screen());
			game.Do("click FriendTabItem(Clone)#4");
			Assert.True(game.Shows("Ate you 6 times"), game.Screen());
			Assert.Single(game.Screen().Split('\n'), l => l.Contains("FriendTabItem") && l.Contains("toggle=on"));
			// A failed blocked-list reply keeps the rows on screen.
			game.Do("click FriendTabItem(Clone)#5");
			Assert.True(game.Until(() => game.Server.Received<C2GSGetNewPingbiListAsk>().Count == 1));
			game.Until(() => false, 20);
			Assert.Contains("m_txt_name \"Ed\"", game.Screen());
			game.Do("click FriendTabItem(Clone)");
			Assert.True(game.Shows("m_txt_page \"1/1\""), game.Screen());
			Assert.DoesNotContain("\"Bob\"", game.Screen());
		}
	}

	[Fact]
	public void UnfollowSeveralSendsOnlyTheTickedRoles()
	{
		using (GameRun game = Open(Follow + "C2GSDeleteGuanzhuAsk -> DeleteGuanzhuBack 0\n", "m_btn_qz"))
		{
			Assert.True(game.Shows("m_txt_name \"Bob\""), game.Screen());
			game.Do("click m_btn_del");
			game.Do("click m_btn_del");
			Assert.Contains("m_txt_del \"Select\"", game.Screen());
			game.Do("click m_btn_del");
			game.Do("click FriendItem(Clone)");
			game.Do("click FriendItem(Clone)#2");
			game.Do("click FriendItem(Clone)");
			Assert.Contains("m_s_isselect", game.Screen());
			game.Do("click m_btn_del");
			Assert.True(game.Until(() => game.Server.Received<C2GSGetNewFriendAsk>().Count == 2));
			game.Do("click m_btn_del");
			game.Do("click FriendItem(Clone)");
			game.Do("click m_btn_del");
			Assert.True(game.Until(() => game.Server.Received<C2GSDeleteGuanzhuAsk>().Count == 2));
			var dels = game.Server.Received<C2GSDeleteGuanzhuAsk>();
			Assert.Equal(new long[] { 12 }, dels[0].roleIds);
			Assert.Equal(new long[] { 11 }, dels[1].roleIds);
		}
	}

	[Fact]
	public void SearchByNameAndIdThenOpenTheCard()
	{
		string replies = Follow
			+ "C2GSSelectRoleAsk -> SelectRoleBack 0 [[[15, 9, \"Ann2\", 1, -1, 0], [16, 3, \"Annie\", 1, 1, 0]], 2, [1, 2], [\"\", \"\"], [0, 0]]\n"
			+ "C2GSSelectRoleByIdAsk -> SelectRoleByIdBack 0 [[], 0, [], [], []]\n";
		using (GameRun game = Open(replies, "m_btn_qz"))
		{
			Assert.True(game.Shows("FriendUIWin"), game.Screen());
			game.Do("click m_btn_add");
			game.Do("click m_btn_search");
			game.Do("type m_name_input Ann");
			game.Do("click m_btn_search");
			Assert.True(game.Shows("m_txt_name \"Annie\""), game.Screen());
			game.Do("type m_id_input 77");
			game.Do("click m_btn_search_id");
			Assert.True(game.Shows("Player not found"), game.Screen());
			Assert.Contains("m_name_input input=\"\"", game.Screen());
			game.Do("click FriendSearchPop/m_grid_list/FriendItem(Clone)#2");
			Assert.True(game.Shows("SocialUIWin"), game.Screen());
			Assert.True(game.Until(() => game.Server.Received<C2GSGetOtherRoleAsk>().Count == 1));
			Assert.Equal(1, game.Server.Received<C2GSSelectRoleAsk>().Count);
			Assert.Equal(77, game.Server.Received<C2GSSelectRoleByIdAsk>().Single().roleId);
			Assert.Equal(16, game.Server.Received<C2GSGetOtherRoleAsk>().Single().roleId);
		}
	}

	[Fact]
	public void TierBoardSwitchesAllDayWeek()
	{
		// StSeasonRank/StIncreaseRank: roleId, rank, nickname, count, roomType, state, picId, cosDiyPicId, score, title, sex.
		string cat = "[21, 1, \"Cat\", 0, -1, 0, 3, \"\", 350, 3, 1]";
		string replies = "C2GSGetSeasonRankAsk -> GetSeasonRankBack 0 [[" + cat + ", [22, 2, \"Dan\", 0, 3, 0, 2, \"\", 120, 2, 2]], " + cat + ", [0, 0], 0]\n"
			+ "C2GSGetDailyRankAsk -> GetDailyRankBack 0 [[], []]\n"
			+ "C2GSGetWeekRankAsk -> GetWeekRankBack 0 [[[23, 1, \"Eve\", 30, -1, 0, 1, \"\", 30, 1, 1]], [0]]\n";
		using (GameRun game = Open(replies, "m_btn_phb"))
		{
			Assert.True(game.Shows("m_txt_name \"Dan\""), game.Screen());
			Assert.DoesNotContain("m_go_notopen", game.Screen());
			game.Do("click SubTabItem(Clone)#2");
			Assert.True(game.Shows("m_go_notopen"), game.Screen());
			Assert.DoesNotContain("SeasonRankItem", game.Screen());
			game.Do("click SubTabItem(Clone)#3");
			Assert.True(game.Shows("m_txt_jifen \"+30\""), game.Screen());
			game.Do("click SeasonRankItem(Clone)");
			Assert.True(game.Shows("SocialUIWin"), game.Screen());
			Assert.True(game.Until(() => game.Server.Received<C2GSGetOtherRoleAsk>().Count == 1));
			Assert.Equal(23, game.Server.Received<C2GSGetOtherRoleAsk>().Single().roleId);
		}
	}

	[Fact]
	public void FlowerCharmAndScoreBoards()
	{
		// StRank: roleId, rank, nickname, count, roomType, state, picId, cosDiyList, rankType, sex.
		string replies = "C2GSGetSendFlowerRankAsk -> GetSendFlowerRankBack 0 [[[41, \"Hal\", 1, \"\", 9, 3, 1]], [0]]\n"
			+ "C2GSGetDianzanRankAsk -> GetDianzanRankBack 0 [[[51, 1, \"Ivy\", 12, -1, 0, 1, \"\", 5, 1]], [0]]\n"
			+ "C2GSGetRankAsk -> GetRankBack 0 [[[31, 1, \"Fay\", 40, -1, 0, 1, \"\", 1, 1], [32, 5, \"Gus\", 20, 5, 0, 1, \"\", 1, 2]], [0, 0]]\n";
		using (GameRun game = Open(replies, "m_btn_phb"))
		{
			Assert.True(game.Shows("RankTabItem(Clone)#6"), game.Screen());
			game.Do("click RankTabItem(Clone)#6");
			Assert.True(game.Shows("m_txt_count \"x9\""), game.Screen());
			game.Do("click RankTabItem(Clone)#4");
			Assert.True(game.Shows("m_txt_count \"Likes: 12\""), game.Screen());
			Assert.DoesNotContain("FlowerRankItem", game.Screen());
			game.Do("click RankTabItem(Clone)#2");
			Assert.True(game.Shows("m_txt_count \"Wins: 20\""), game.Screen());
			game.Do("click SubTabItem(Clone)#2");
			game.Do("click RankTabItem(Clone)#5");
			Assert.True(game.Until(() => game.Server.Received<C2GSGetRankAsk>().Count == 3));
			Assert.True(game.Until(() => game.Do("click lv_go/m_rank_grid_lv/RankItem(Clone)#2/m_s_room") == ""), game.Screen());
			Assert.True(game.Shows("SocialUIWin"), game.Screen());
			var asks = game.Server.Received<C2GSGetRankAsk>().Select(r => r.rankType + "/" + r.type);
			Assert.Equal(new[] { "1/1", "1/2", "0/0" }, asks);
			Assert.Equal(1, game.Server.Received<C2GSGetDianzanRankAsk>().Single().subtype);
			Assert.True(game.Until(() => game.Server.Received<C2GSGetOtherRoleAsk>().Count == 1));
			Assert.Equal(32, game.Server.Received<C2GSGetOtherRoleAsk>().Single().roleId);
		}
	}
}
