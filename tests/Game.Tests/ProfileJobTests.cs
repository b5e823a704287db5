using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Own profile, player card, flowers and photo album, from the start through the stand-in server.
[Collection("Game")]
public class ProfileJobTests
{
	const string Login = "C2GSNewLoginAsk -> LoginBack 0 [\"acc1\", \"127.0.0.1\", \"\"]\n";
	// Role 1001 "Snaky": owns heads 10001/10002 (wears 10001), sex 0, location hidden; diamonds and flowers per test.
	const string Self = "C2GSRoleInfoAsk -> RoleInfoBack 0 [[1001, \"Snaky\", 1, [[10001, -1, 1], [10002, -1, 1]], 3, 150, 500, RMB, 10, 0, 0, 0, 10001, \"\", 0, 0, 0, 5, 1200, 3, 20, 2, 8], FLOWERS, 120, 2, 1]\n"
		+ "C2GSGetSeasonInfoAsk -> GetSeasonInfoBack 0 [[[1, 2, 120, 7], [2, 1, 40, -1]]]\n";
	const string Friends = "C2GSGetNewFriendAsk -> GetNewFriendBack 0 [[[11, 5, \"Ann\", 1, -1, 0, 1, \"\", 1], [12, 7, \"Bob\", 2, 3, 0, 2, \"\", 0]], 2, 1, [0, 0]]\n";
	const string Ann = "C2GSGetOtherRoleAsk -> GetOtherRoleBack 0 [11, \"Ann\", 5, 10002, 4, 6, 10, 2, 20, 1200, 3, 0, 0, 2, 2, \"Town\", \"CN\", [[\"ph1\", 1]], \"\", 0, 1, 0, 9, 2]\n";
	const string Me = "C2GSGetOtherRoleAsk -> GetOtherRoleBack 0 [1001, \"Snaky\", 3, 10001, 4, 6, 10, 2, 20, 1200, 3, 0, 0, -1, 1, \"Town\", \"CN\", [[\"ph1\", 1], [\"ph2\", 0]], \"\", 0, 2, 0, 9, 1]\n";

	static GameRun Start(string replies, int rmb = 100, int flowers = 3, params string[] args)
	{
		GameRun game = new GameRun(Login + Self.Replace("RMB", rmb.ToString()).Replace("FLOWERS", flowers.ToString()) + replies, args);
		Assert.True(game.Shows("m_txt_name \"Snaky\""), game.Screen());
		return game;
	}

	// Clicks once the object is on screen and has had its first frames (as a player's tap would).
	static void Click(GameRun game, string path)
	{
		string r = "";
		Assert.True(game.Shows(path.Substring(path.LastIndexOf('/') + 1)), path + game.Screen());
		game.Do("frames 2");
		Assert.True(game.Until(() => !(r = game.Do("click " + path)).Contains("error"), 300), r + game.Screen());
	}

	static T Asked<T>(GameRun game, System.Func<T, bool> which = null) where T : class
	{
		T t = null;
		Assert.True(game.Until(() => (t = game.Server.Received<T>().LastOrDefault(which ?? (r => true))) != null), typeof(T).Name + " not asked");
		return t;
	}

	static T Find<T>()
	{
		return HostConsole.UIRoot.GetComponentInChildren<T>();
	}

	[Fact]
	public void OwnProfileTogglesSexAndLocationAndRenamesForDiamonds()
	{
		string replies = "C2GSChangeSexAsk -> ChangeSexBack 0\nC2GSChangeIpStateAsk -> ChangeIpStateBack 0\n"
			+ "C2GSGetNicknameAsk -> GetNicknameBack 0 [\"Rand1\"]\nC2GSChangeNickNameAsk -> ChangeNickNameBack 0\n"
			+ "push RefreshRoleInfoBack 0 [[1001, \"Newbie\", 1, 3, 150, 500, 20, 10, 0, 1, 1, 10001, \"\", 0, 0, 0, 5, 1200, 3, 20, 2, 8, 3, 120, 2, 1]] after C2GSChangeNickNameAsk\n";
		using (GameRun game = Start(replies))
		{
			Click(game, "root_layer/MainUIWin/m_btn_info");
			Assert.True(game.Shows("m_s_man"));
			Click(game, "GrxxUIWin(Clone)/m_btn_sex");
			Click(game, "GrxxUIWin(Clone)/m_btn_showIp");
			Assert.Equal(1, Asked<C2GSChangeSexAsk>(game).sex);
			Assert.Equal(1, Asked<C2GSChangeIpStateAsk>(game).ipState);
			Assert.Contains("m_s_woman", game.Screen());
			Assert.Contains("m_s_showIP", game.Screen());

			Click(game, "GrxxUIWin(Clone)/m_btn_change_name");
			Assert.True(game.Shows("m_input_nick input=\"Rand1\""), game.Screen());
			game.Do("type ChangeNickPop/m_input_nick ");
			Click(game, "ChangeNickPop/m_btn_ok");
			Assert.True(game.Shows("Please enter a nickname"));
			game.Do("type ChangeNickPop/m_input_nick Newbie");
			Click(game, "ChangeNickPop/m_btn_ok");
			Assert.True(game.Shows("costs 80 diamonds"), game.Screen());
			Assert.Equal(0, game.Server.Received<C2GSChangeNickNameAsk>().Count);
			Click(game, "Alert/m_btn_ok");
			Assert.Equal("Newbie", Asked<C2GSChangeNickNameAsk>(game).nickname);
			Assert.True(game.Shows("Nickname changed"));
			Assert.True(game.Until(() => Find<GrxxUIWinMediator>().m_txt_name.text == "Newbie"), game.Screen());
			Assert.DoesNotContain("ChangeNickPop", game.Screen());
		}
	}

	[Fact]
	public void RenameIsRefusedBelow80Diamonds()
	{
		using (GameRun game = Start("C2GSGetNicknameAsk -> GetNicknameBack 0 [\"Rand1\"]\n", rmb: 79))
		{
			Click(game, "root_layer/MainUIWin/m_btn_info");
			Click(game, "GrxxUIWin(Clone)/m_btn_change_name");
			Assert.True(game.Shows("input=\"Rand1\""));
			Click(game, "ChangeNickPop/m_btn_ok");
			Assert.True(game.Shows("Not enough diamonds"));
			Assert.DoesNotContain("Alert", game.Screen());
		}
	}

	[Fact]
	public void RenameIsFreeWhenTheServerFlagsIt()
	{
		// The nickname reply carries player state bit 17: a free rename.
		using (GameRun game = Start("C2GSGetNicknameAsk -> GetNicknameBack 0 state 131072 [\"Rand1\"]\nC2GSChangeNickNameAsk -> ChangeNickNameBack 0\n", rmb: 79))
		try
		{
			Click(game, "root_layer/MainUIWin/m_btn_info");
			Click(game, "GrxxUIWin(Clone)/m_btn_change_name");
			Assert.True(game.Shows("input=\"Rand1\""));
			Click(game, "ChangeNickPop/m_btn_free");
			Assert.Equal("Rand1", Asked<C2GSChangeNickNameAsk>(game).nickname);
			Assert.DoesNotContain("Alert", game.Screen());
		}
		finally
		{
			ClientSocketState.gm_player_change_nick_update = 0;
		}
	}

	[Fact]
	public void OwnProfilePicksAStockAvatarAnUploadedPhotoAndAnOwnedFrame()
	{
		string replies = "C2GSGetReplacePhotoWallAsk -> GetReplacePhotoWallBack 0 [[\"ph1\", \"ph2\"]]\nC2GSChangeDiyPicIdAsk -> ChangeDiyPicIdBack 0\n"
			+ "C2GSChangeCosDiyPicIdAsk -> ChangeCosDiyPicIdBack 0\nC2GSGetTouhuanListAsk -> GetTouhuanListBack 0 [[1, 2]]\nC2GSChangeTouhuanAsk -> ChangeTouhuanBack 0 [2]\n";
		using (GameRun game = Start(replies))
		{
			Click(game, "root_layer/MainUIWin/m_btn_info");
			Click(game, "GrxxUIWin(Clone)/m_btn_change");
			Click(game, "ChooseHeadItem(Clone)#2");
			Assert.Equal(2, Asked<C2GSChangeDiyPicIdAsk>(game).diyPicId);
			Assert.True(game.Until(() => !game.Screen().Contains("ChoosePop")));

			Click(game, "GrxxUIWin(Clone)/m_btn_change");
			Assert.True(game.Shows("ChooseHeadItem(Clone)#2"));
			Click(game, "ChangeHeadTabItem(Clone)#2");
			Click(game, "ChooseDiyHeadItem(Clone)#2");
			Assert.Equal("ph2", Asked<C2GSChangeCosDiyPicIdAsk>(game).cosDiyPicId);
			Assert.True(game.Until(() => !game.Screen().Contains("ChoosePop")));

			Click(game, "GrxxUIWin(Clone)/m_btn_change");
			Click(game, "ChangeTabItem(Clone)#2");
			Assert.True(game.Shows("m_txt_nothas \"Not owned\""), game.Screen());
			Click(game, "ChooseHeadKuangItem(Clone)#3");
			Click(game, "ChooseHeadKuangItem(Clone)#2");
			Assert.Equal(2, Asked<C2GSChangeTouhuanAsk>(game).touhuanId);
			Assert.Equal(1, game.Server.Received<C2GSChangeTouhuanAsk>().Count);
			Assert.True(game.Until(() => !game.Screen().Contains("ChoosePop")));
		}
	}

	[Fact]
	public void PlayerCardFromAFriendRowFollowsBlocksLikesAndOpensPrivateChat()
	{
		string replies = Friends + Ann + "C2GSGuanzhuAsk -> GuanzhuBack 0 [11]\nC2GSPingbiListOptionAsk -> PingbiListOptionBack 0\nC2GSDianzanAsk -> DianzanBack 0 [10, 1]\n"
			+ "push GetSeasonInfoBack 0 [[[1, 2, 120, 7], [2, 1, 40, -1], [3, 1, 10, -1]]] after C2GSGetOtherRoleAsk\n"
			+ "C2GSSendPrivateChatAsk -> SendPrivateChatBack 0\npush ChatListBack 0 [[[\"hi\", \"Snaky\", 5, \"1700000400000\", 10001, 11, 1, 1]], [\"\"], [-1], [-1]] after C2GSSendPrivateChatAsk\n";
		string[] data = { "--editor", "--data", Path.Combine(Path.GetTempPath(), "game-test-" + System.Guid.NewGuid().ToString("N")) };
		using (GameRun game = Start(replies, args: data))
		{
			Click(game, "root_layer/MainUIWin/m_btn_qz");
			Click(game, "FriendItem(Clone)");
			Assert.True(game.Shows("m_txt_name \"Ann\""), game.Screen());
			Assert.Equal(11, Asked<C2GSGetOtherRoleAsk>(game).roleId);
			Assert.True(game.Shows("m_txt_fans \"4\""), game.Screen());

			Click(game, "RankRoleInfoPop(Clone)/m_btn_follow");
			Assert.True(game.Shows("m_txt_fans \"5\""));
			Assert.True(game.Shows("m_txt_msg \"Followed\""));
			Assert.Equal(1, Asked<C2GSGuanzhuAsk>(game).state);

			// A second tap before the reply asks nothing more.
			Assert.True(game.Shows("m_btn_pingbi"));
			UICamera.Notify(Find<RankRoleInfoPop>().m_btn_pingbi, "OnClick", null);
			UICamera.Notify(Find<RankRoleInfoPop>().m_btn_pingbi, "OnClick", null);
			Assert.Equal(1, Asked<C2GSPingbiListOptionAsk>(game).opt);
			Assert.True(game.Until(() => !Find<RankRoleInfoPop>().m_s_pingbi.activeSelf));
			Assert.True(game.Shows("m_txt_msg \"Blocked\""));
			Assert.Single(game.Server.Received<C2GSPingbiListOptionAsk>());

			Click(game, "RankRoleInfoPop(Clone)/m_btn_zan");
			Assert.True(game.Shows("m_txt_zan \"10\""), game.Screen());
			Click(game, "RankRoleInfoPop(Clone)/m_btn_zan");
			Assert.True(game.Shows("FlowerPop"));
			Assert.Equal(1, game.Server.Received<C2GSDianzanAsk>().Count);
			Click(game, "FlowerPop/m_btn_close_all");

			Click(game, "SocialTabItem(Clone)#3");
			Assert.True(game.Shows("m_txt_title \"Season 2\""), game.Screen());
			Click(game, "SeasonItem(Clone)#2");
			Assert.True(game.Shows("m_txt_jifen \"40/100\""), game.Screen());
			Click(game, "SeasonInfoShowPop/m_s_close");
			Assert.True(game.Until(() => !game.Screen().Contains("SeasonInfoShowPop")));
			// A season reply that arrives while the page is shown (here the two-season answer) redraws it.
			Assert.Contains("m_txt_title \"Season 3\"", game.Screen());
			(Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel).DoSeasonInfoAsk(11);
			Assert.True(game.Until(() => !game.Screen().Contains("Season 3")), game.Screen());
			Click(game, "SocialTabItem(Clone)");
			Click(game, "RankRoleInfoPop(Clone)/m_btn_pm");
			Assert.True(game.Until(() => Find<ChatPmRoleItem>() != null && Find<ChatPmRoleItem>().m_txt_name.text == "Ann"), game.Screen());
			game.Do("type m_input hi");
			game.Do("click m_btn_send");
			Assert.True(game.Shows("m_txt_info \"hi\""), game.Screen());
		}
		// A restart on the same data folder: the contact and its last message come back from <role>_pm.xml.
		using (GameRun game = Start("", args: data))
		{
			Common.facade.SendNotification("vv_open_chat_win", EChatTab.pm);
			Assert.True(game.Shows("m_txt_name \"Ann\""), game.Screen());
			Click(game, "ChatPmRoleItem(Clone)");
			Assert.True(game.Shows("m_txt_info \"hi\""), game.Screen());
		}
	}

	[Fact]
	public void TopBarOpensOwnCardWhoseLikeShowsFlowersReceived()
	{
		string replies = Me + "C2GSGetFlowerFromAsk -> GetFlowerFromBack 0 [[[21, \"Cy\", 1, \"\", 2, 3, 0], [22, \"Di\", 2, \"\", 1, 1, 0]], [1, 2]]\n";
		using (GameRun game = Start(replies))
		{
			Click(game, "nav_layer/NavigationWin/m_btn_info");
			Assert.True(game.Shows("m_btn_self_panel"), game.Screen());
			Assert.Equal(1001, Asked<C2GSGetOtherRoleAsk>(game).roleId);
			Click(game, "RankRoleInfoPop(Clone)/m_btn_zan");
			Assert.True(game.Shows("SendSelfFromPop(Clone)"), game.Screen());
			Assert.True(game.Shows("m_txt_name \"Di\""), game.Screen());
			Assert.Equal(0, game.Server.Received<C2GSDianzanAsk>().Count);
		}
	}

	[Fact]
	public void SendFlowersCountsWithinStockAndListsWhoSent()
	{
		string replies = Friends + Ann + "C2GSDianzanAsk -> DianzanBack 0 [10, 1]\nC2GSSendFlowerAsk -> SendFlowerBack 0\n"
			+ "C2GSGetFlowerFromAsk -> GetFlowerFromBack 0 [[[21, \"Cy\", 1, \"\", 2, 3, 0], [22, \"Di\", 2, \"\", 1, 1, 0]], [1, 2]]\n";
		using (GameRun game = Start(replies))
		{
			Click(game, "root_layer/MainUIWin/m_btn_qz");
			Click(game, "FriendItem(Clone)");
			Click(game, "RankRoleInfoPop(Clone)/m_btn_zan");
			Assert.True(game.Shows("m_txt_zan \"10\""));
			Click(game, "RankRoleInfoPop(Clone)/m_btn_zan");
			Assert.True(game.Shows("m_txt_sendnum \"1/3\""), game.Screen());
			for (int i = 0; i < 3; i++) Click(game, "SendFlowerPop(Clone)/m_btn_add");
			Assert.True(game.Shows("m_txt_sendnum \"3/3\""));
			Click(game, "SendFlowerPop(Clone)/m_btn_minus");
			Click(game, "SendFlowerPop(Clone)/m_btn_send");
			C2GSSendFlowerAsk ask = Asked<C2GSSendFlowerAsk>(game);
			Assert.Equal(11, ask.roleId);
			Assert.Equal(2, ask.num);
			Assert.True(game.Shows("Flowers sent"));
			Assert.True(game.Until(() => game.Server.Received<C2GSGetOtherRoleAsk>().Count == 2));

			Click(game, "FlowerPopTabItem(Clone)#2");
			Assert.True(game.Shows("m_txt_num \"x1\""), game.Screen());
			Assert.Equal(11, Asked<C2GSGetFlowerFromAsk>(game).roleId);
			Click(game, "SendFromItem(Clone)");
			Assert.Equal(21, Asked<C2GSGetOtherRoleAsk>(game, r => r.roleId == 21).roleId);
		}
	}

	[Fact]
	public void SendingWithNoFlowersOffersTheStore()
	{
		using (GameRun game = Start(Friends + Ann + "C2GSDianzanAsk -> DianzanBack 0 [10, 1]\n", flowers: 0))
		{
			Click(game, "root_layer/MainUIWin/m_btn_qz");
			Click(game, "FriendItem(Clone)");
			Click(game, "RankRoleInfoPop(Clone)/m_btn_pm");
			Assert.True(game.Shows("ChatUIWin"), game.Screen());
			Click(game, "RankRoleInfoPop(Clone)/m_btn_zan");
			Assert.True(game.Shows("m_txt_zan \"10\""));
			Click(game, "RankRoleInfoPop(Clone)/m_btn_zan");
			Click(game, "SendFlowerPop(Clone)/m_btn_send");
			Assert.True(game.Shows("Not enough flowers, buy some?"));
			Click(game, "Alert/m_btn_ok");
			Assert.True(game.Shows("StoreUIWin"), game.Screen());
			Assert.DoesNotContain("SocialUIWin", game.Screen());
			Assert.True(game.Until(() => !game.Screen().Contains("ChatUIWin")), game.Screen());
			Assert.Equal(0, game.Server.Received<C2GSSendFlowerAsk>().Count);
		}
	}

	[Fact]
	public void FlowerAndFollowPushesPopUpAndLeadToTheSendersCard()
	{
		string replies = Ann + "push FlowerStateBack 0 [5, 21, \"Cy\"] after C2GSRoleInfoAsk\npush SendGuanzhuInfo 0 [\"Di\", 22] after C2GSRoleInfoAsk\n";
		using (GameRun game = Start(replies))
		{
			Assert.True(game.Shows("m_txt_num \"Received 5 flowers\""), game.Screen());
			Assert.True(game.Until(() => Find<FollowPop>() != null && Find<FollowPop>().m_txt_name.text == "Di"), game.Screen());
			Click(game, "ReceiveFlowerPop/m_btn_close");
			Assert.Equal(21, Asked<C2GSGetOtherRoleAsk>(game).roleId);
			Assert.True(game.Shows("SocialUIWin"));
		}
	}

	[Fact]
	public void PhotoAlbumUploadsSetsAndDeletesWithPhotosFetchedFromTheImageHost()
	{
		string dir = Path.Combine(Path.GetTempPath(), "game-img-" + System.Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		File.WriteAllBytes(Path.Combine(dir, "ph1_" + Common.photoWidth), File.ReadAllBytes(Path.Combine(PlayerLoop.ResourcesPath, "Img/none/none.png")));
		string old = AsyncImageDownload.imgHost;
		AsyncImageDownload.imgHost = "file://" + dir + "/";
		string replies = Me + "C2GSGetTSTCode -> GetTSTCode 0 [77, \"sig\", \"ph3\"]\nC2GSUploadSuccess -> UploadSuccess 0\n"
			+ "C2GSChangeCosDiyPicIdAsk -> ChangeCosDiyPicIdBack 0\nC2GSDeleteDiyPicIdAsk -> DeleteDiyPicIdBack 4\n";
		try
		{
			using (GameRun game = Start(replies))
			{
				Click(game, "nav_layer/NavigationWin/m_btn_info");
				Click(game, "SocialTabItem(Clone)#2");
				PhotoAlbumUIWinMediator album = null;
				Assert.True(game.Until(() => (album = Find<PhotoAlbumUIWinMediator>()) != null && album.m_t_photo.mainTexture != null), game.Screen());
				Assert.Equal("ph1", Asked<C2GSDownloadRecordAsk>(game).fileId);

				Click(game, "PhotoAlbumUIWin(Clone)/m_head_grid/PhotoItem(Clone)#3");
				Assert.Equal("ph3", Asked<C2GSUploadSuccess>(game).fileId);
				Assert.True(game.Until(() => game.Server.Received<C2GSGetOtherRoleAsk>().Count == 2));

				Click(game, "PhotoAlbumUIWin(Clone)/m_head_grid/PhotoItem(Clone)");
				Click(game, "PhotoAlbumUIWin(Clone)/m_btn_set");
				Assert.Equal("ph1", Asked<C2GSChangeCosDiyPicIdAsk>(game).cosDiyPicId);

				// A refused delete leaves the photo and lets the player try again.
				Click(game, "PhotoAlbumUIWin(Clone)/m_btn_del");
				Assert.True(game.Shows("Delete this photo?"));
				Click(game, "Alert/m_btn_ok");
				Assert.Equal("ph1", Asked<C2GSDeleteDiyPicIdAsk>(game).diyPicId);
				Assert.True(game.Until(() => !game.Screen().Contains("Delete this photo?")));
				Assert.True(game.Until(() => { game.Do("click PhotoAlbumUIWin(Clone)/m_btn_del"); return game.Screen().Contains("Delete this photo?"); }));

				GameObject.Find("MsgToUnity").SendMessage("AndroidUploadPhotoResult", "{\"code\": 3, \"message\": \"denied\", \"data\": {\"download_url\": \"\", \"fileid\": \"ph4\"}}");
				Assert.True(game.Shows("Upload failed:denied"));
				Assert.Equal(1, game.Server.Received<C2GSUploadSuccess>().Count);
				// The failed file is not taken as the selected photo when the album is drawn again.
				Click(game, "Alert/m_btn_cancel");
				Click(game, "SocialTabItem(Clone)");
				Click(game, "SocialTabItem(Clone)#2");
				Click(game, "PhotoAlbumUIWin(Clone)/m_btn_del");
				Click(game, "Alert/m_btn_ok");
				Assert.True(game.Until(() => game.Server.Received<C2GSDeleteDiyPicIdAsk>().Count == 2));
				Assert.Equal("ph1", game.Server.Received<C2GSDeleteDiyPicIdAsk>()[1].diyPicId);
			}
		}
		finally
		{
			AsyncImageDownload.imgHost = old;
		}
	}
}
