// The start's example: does the engine's part. It builds the first scene in code (a GameObject
// with App) and runs frames until Ctrl-C, or for the number of frames given with --frames.
// --env NAME picks the environment ("custom" by default); --server HOST:PORT points that
// environment at a game server (127.0.0.1:8000 by default, where the stand-in server listens).
using System;
using System.Threading;
using TorviNex.AppConfiguration;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		int frames = -1;
		string[] server = { "127.0.0.1", "8000" };
		EnvironmentPrefs.environment = "custom";
		for (int i = 0; i + 1 < args.Length; i++)
		{
			if (args[i] == "--frames") frames = int.Parse(args[++i]);
			else if (args[i] == "--env") EnvironmentPrefs.environment = args[++i];
			else if (args[i] == "--server") server = args[++i].Split(':');
		}
		bool stop = false;
		Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop = true; };

		new GameObject("App").AddComponent<App>();
		// Read once the Session is up: AppConfig's environments, created on first read, follow the
		// shared game config only when a Session exists (without one, Config gives a headless handle).
		var networkConfig = AppConfig.Selected().networkConfig;
		networkConfig.host = server[0];
		networkConfig.port = int.Parse(server[1]);
		// The stand-in server speaks plain HTTP, whichever environment is pointed at it.
		networkConfig.useSsl = false;
		const float frameTime = 1f / 60f;
		int frame = 0;
		for (; !stop && (frames < 0 || frame < frames); frame++)
		{
			EngineLoop.Frame(frameTime);
			Thread.Sleep(TimeSpan.FromSeconds(frameTime));
		}
		Console.WriteLine("Squad slots: " + Session.Instance.Profile.profileExtraTo.unlockedSquadSlots);
		Console.WriteLine("Stopped after " + frame + " frames");
		return 0;
	}
}
