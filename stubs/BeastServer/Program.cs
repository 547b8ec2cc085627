// Stand-in for the game server (not rebuilt): its console entry. Serves POST /beast on localhost, on the
// port of --port (default 8080), until stopped.
using System;
using System.Threading;

namespace BeastServer
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			int port = 8080;
			for (int i = 0; i + 1 < args.Length; i++)
			{
				if (args[i] == "--port")
					port = int.Parse(args[i + 1]);
			}
			var server = new Server();
			server.Start(port);
			Console.WriteLine("game server stand-in on http://localhost:{0}/beast (Ctrl+C stops it)", port);
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}
}
