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
}
