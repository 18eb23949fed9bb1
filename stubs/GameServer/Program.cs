// Starts the game server stand-in on 127.0.0.1 (port from --port, 8000 by default) until Ctrl-C.
using System;
using System.Threading;

public static class Program
{
	public static void Main(string[] args)
	{
		int port = 8000;
		for (int i = 0; i + 1 < args.Length; i++)
		{
			if (args[i] == "--port") port = int.Parse(args[++i]);
		}
		var server = new GameServer();
		server.Start(port);
		Console.WriteLine("Game server stand-in on 127.0.0.1:" + port);
		var stop = new ManualResetEvent(false);
		Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
		stop.WaitOne();
		server.Stop();
	}
}
