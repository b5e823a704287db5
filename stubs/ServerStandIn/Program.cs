// Stand-in for the game's server: `--port N --replies FILE`, answers only what FILE says (see StandInServer).
using System;
using System.IO;
using System.Threading;

public static class Program
{
	public static int Main(string[] args)
	{
		int port = 20202;
		string replies = null;
		for (int i = 0; i + 1 < args.Length; i += 2) {
			if (args[i] == "--port") port = int.Parse(args[i + 1]);
			else if (args[i] == "--replies") replies = args[i + 1];
		}
		if (replies == null) {
			Console.Error.WriteLine("usage: ServerStandIn --port 20202 --replies FILE");
			return 2;
		}
		StandInServer server = new StandInServer(port, File.ReadAllText(replies));
		server.Start();
		Console.WriteLine("ServerStandIn listening on 127.0.0.1:" + port);
		ManualResetEvent quit = new ManualResetEvent(false);
		Console.CancelKeyPress += (s, e) => { e.Cancel = true; quit.Set(); };
		quit.WaitOne();
		server.Stop();
		return 0;
	}
}
