/*
 * Tests the in-process web service on port 8080 end to end. Each request is sent over HTTP while
 * engine frames are run on the test thread, and the test then checks the reply text and what
 * changed in the profiler, the console menu or the log. The constructor creates the shared App
 * only once and runs one frame before any request is made. Tests share that App and the profiler
 * state, so those that change it clear it or toggle it back.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using com.torvinex.apelink;
using com.torvinex.profiler;
using UnityEngine;
using Xunit;

public class WebServiceTests
{
	public WebServiceTests()
	{
		if (App.Instance == null)
		{
			new GameObject("App").AddComponent<App>();
			EngineLoop.Frame(1f / 60f);
		}
	}

	// Runs frames, as the host does, until the running web service has answered.
	private static string Get(string path)
	{
		// The ten-second timeout bounds the loop below: with no answer the task faults and
		// task.Result throws, so the test fails instead of hanging.
		using (HttpClient client = new HttpClient(new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip }) { Timeout = System.TimeSpan.FromSeconds(10) })
		{
			Task<string> task = client.GetStringAsync("http://127.0.0.1:8080/" + path);
			while (!task.IsCompleted) { EngineLoop.Frame(1f / 60f); Thread.Sleep(1); }
			return task.Result;
		}
	}

	[Fact]
	public void ProfilerModuleCommandAnswers()
	{
		Assert.Equal("[]", Get("ListTestConfigurations"));
		Assert.Equal("ERROR: Unknown request", Get("NoSuchCommand"));
	}

	[Fact]
	public void QueryKeyWithoutValueIsAnswered()
	{
		// A query key with no value must still reach the command and give the same empty list as a
		// bare request.
		Assert.Equal("[]", Get("ListTestConfigurations?Username"));
	}

	[Fact]
	public void JBConsoleModuleRunsMenuItem()
	{
		bool ran = false;
		JBConsole.AddMenu("Test/Ping", () => ran = true);
		Assert.Contains(App.ApeLink.GetViews(), v => v.id == "JBConsole/Test/Ping");

		// Menu items appear as views whose id is "JBConsole/" plus the menu path; requesting that
		// path runs the action, and the reply is "null".
		Assert.Equal("null", Get("JBConsole/Test/Ping"));
		Assert.True(ran);
		Assert.Contains(App.ApeLink.GetViews(), v => v.id == "JBConsole/Debug_Tools/Performance_Monitor");
		Assert.DoesNotContain(App.ApeLink.GetViews(), v => v.id == "JBConsole/Debug_Tools/Crash_App");
	}

	[Fact]
	public void LoadTimeReportAfterTimedSteps()
	{
		Get("LoadTimes/ClearReport");
		for (int i = 0; i < 2; i++)
		{
			LoadTimeProfiler.StartAnalyticRecord("Boot/LoadConfig");
			Thread.Sleep(20);
			LoadTimeProfiler.EndAnalyticRecord("Boot/LoadConfig");
		}

		string report = Get("LoadTimes/GetReport");
		// The report holds literal backslash-n and backslash-t sequences rather than real control
		// characters, so it is split on those two-character strings.
		string line = report.Split("\\n").Single(l => l.StartsWith("LoadConfig\\t"));
		string[] cells = line.Split("\\t");
		// Two 20 ms sleeps make the third cell at least 40, and the fifth cell holds the run count
		// of 2.
		Assert.True(int.Parse(cells[2]) >= 40);
		Assert.Equal("2", cells[4]);
		// The plain-text report must show the same fourth-cell value and count in pipe-separated
		// columns.
		Assert.Contains(" | " + cells[3] + " | 2 | ", LoadTimeProfiler.GetLoadTimesReport(false));

		Get("LoadTimes/ClearReport");
		Assert.DoesNotContain("LoadConfig", Get("LoadTimes/GetReport"));
	}

	[Fact]
	public void StartLeavesItsStepsInTheReport()
	{
		var server = new GameServer();
		GameObject scene = CommandTests.StartGame(server);
		try
		{
			// Waits at most 500 frames of at least 10 ms each for asset login.
			for (int i = 0; i < 500 && !Session.Instance.AssetLoginFinished; i++) { EngineLoop.Frame(1f / 60f); Thread.Sleep(10); }
			string[] lines = Get("LoadTimes/GetReport").Split("\\n");
			foreach (string step in new[] { "LoadBakedConfig", "DownloadGameConfig", "DownloadLangConfig", "PreloadAssets" })
			{
				string[] cells = lines.Single(l => l.StartsWith(step + "\\t")).Split("\\t");
				Assert.True(int.Parse(cells[4]) > 0, step);
			}
		}
		finally
		{
			// Teardown restores mocked comms and removes the session and scene, so later tests
			// start without this game.
			DeviceSettings.MockedComms = true;
			UnityEngine.Object.Destroy(Session.Instance.gameObject);
			UnityEngine.Object.Destroy(scene);
			server.Stop();
		}
	}

	[Fact]
	public void ToggleSwitchesDeepProfiling()
	{
		bool was = LoadTimeProfiler.DeepProfilingEnabled;
		// The reply names the new state as a JSON string, and the second toggle restores it for
		// other tests.
		Assert.Equal(was ? "\"Disabled\"" : "\"Enabled\"", Get("LoadTimes/Toggle"));
		Assert.Equal(!was, LoadTimeProfiler.DeepProfilingEnabled);
		Get("LoadTimes/Toggle");
	}

	[Fact]
	public void PerformanceTestStartedAndStopped()
	{
		List<string> logs = new List<string>();
		Application.LogCallback capture = (text, stack, type) => logs.Add(text);
		Application.logMessageReceived += capture;
		try
		{
			Assert.Equal("true", Get("StartPerformanceTest?Username=tester"));
			Assert.Equal("true", Get("StopPerformanceTest"));
			Assert.Contains(logs, l => l.Contains("END OF REPORT"));
			Assert.Contains("Performance test ended.", logs);

			// Left to run, the test measures the frame rate, then ends itself.
			logs.Clear();
			Assert.Equal("true", Get("StartPerformanceTest"));
			System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
			while (clock.ElapsedMilliseconds < 1200) { EngineLoop.Frame(1f / 60f); Thread.Sleep(10); }
			// Ten one-second frames move game time on so the test can end itself and log its
			// report.
			for (int i = 0; i < 10; i++) EngineLoop.Frame(1f);
			string report = logs.Single(l => l.Contains("END OF REPORT"));
			// Substring(9) skips the nine characters of "Game:fps," and leaves only the number.
			float fps = float.Parse(report.Split('\n').Single(l => l.StartsWith("Game:fps,")).Substring(9));
			Assert.True(fps > 0);
		}
		finally
		{
			Application.logMessageReceived -= capture;
		}
	}
}
