using System.IO;
using Xunit;

// The start: from the host's scene to the first window, through the stand-in server.
[Collection("Game")]
public class StartTests
{
	const string NewDevice = "C2GSNewLoginAsk -> LoginBack 0 [\"\", \"127.0.0.1\", \"\"]\nC2GSGetNicknameAsk -> GetNicknameBack 0 [\"Nick1\"]\n";

	[Fact]
	public void NewDeviceReachesLoginWinAndACreatedRoleReachesMain()
	{
		string replies = NewDevice + "C2GSCreateRoleAsk -> CreateRoleBack 0\npush LoginBack 0 [\"acc1\", \"127.0.0.1\", \"\"] after C2GSCreateRoleAsk\n";
		using (GameRun game = new GameRun(replies))
		{
			Assert.True(game.Shows("m_input_nick input=\"Nick1\""), game.Screen());
			game.Do("type m_input_nick Snaky");
			game.Do("click m_btn_login");
			Assert.True(game.Shows("MainUIWin"), game.Screen());
			Assert.Contains(game.Server.Received<C2GSCreateRoleAsk>(), r => r.nickname == "Snaky");
		}
	}

	[Fact]
	public void LoginErrorOpensTheAccountPop()
	{
		using (GameRun game = new GameRun("C2GSNewLoginAsk -> LoginBack 5\n"))
		{
			Assert.True(game.Shows("JJIOSLoginPop"), game.Screen());
		}
	}

	[Fact]
	public void NewerRequiredVersionOpensUpdatePop()
	{
		string dir = Path.Combine(Path.GetTempPath(), "game-res-" + System.Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		File.WriteAllText(Path.Combine(dir, "clientver_android-local_10000.txt"),
			"{\"ver\": \"9.0.0.0\", \"resVer\": 0, \"host\": \"127.0.0.1\", \"port\": 1, \"wpiap\": 0, \"iosiap\": 0, \"alipay\": 0, \"appurl\": \"\", \"update_tip\": \"new\", \"open_share\": 0, \"open_star\": 0, \"force_update\": 1, \"open_notice\": 0, \"open_weibo\": 0, \"auditing\": 0, \"phote_quality\": 80, \"phote_w\": 128, \"phote_small_w\": 64, \"phote_team_w\": 64, \"download_name\": \"game.apk\", \"download_size\": \"20M\", \"access_appid\": 0, \"access_bucket\": \"\", \"errlog_url\": \"\", \"plat_www_url\": \"\", \"qq_qun\": \"\", \"downloadurl\": \"\", \"web_site\": \"\", \"open_free\": 1, \"show_chxq\": 0, \"show_sign_rmb\": 0, \"jj_ios_phone\": \"\", \"res_host\": \"file://" + dir + "/\"}");
		using (GameRun game = new GameRun("", "--res-host", "file://" + dir))
		{
			Assert.True(game.Shows("UpdatePop"), game.Screen());
		}
	}
}
