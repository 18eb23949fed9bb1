/*
 * Checks where a log line ends up, whether it is written through Logger or raised by the engine
 * with Debug.LogError. The sinks are the JBLogger console list, the LogstashLogger lines and
 * Unity's logMessageReceived. It also checks how engine errors are triaged into incidents. The
 * constructor makes sure one App has started. Each test subscribes Capture only around the call it
 * checks.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LoggingTests
{
	/// <summary>
	/// Engine log lines seen by Capture. xUnit builds a new instance for each test, so every test
	/// starts with an empty list.
	/// </summary>
	private readonly List<string> engineLog = new List<string>();

	public LoggingTests()
	{
		if (App.Instance == null)
		{
			new GameObject("App").AddComponent<App>();
			// The start runs now, while this App's Session is the running one, not in a later
			// test's frame after that test has destroyed its Session.
			EngineLoop.Frame(1f / 60f);
		}
	}

	private void Capture(string text, string stack, LogType type)
	{
		engineLog.Add(text);
	}

	[Fact]
	public void LogLineReachesEachLogger()
	{
		Application.logMessageReceived += Capture;
		Logger.WarnCh("test", "line", 1);
		Application.logMessageReceived -= Capture;

		ConsoleLog last = JBLogger.instance.Logs.Last();
		// The console entry keeps level, channel and message apart. Only the engine line carries
		// the channel as a "[test]" prefix.
		Assert.Equal("Warn test line 1", last.level + " " + last.channel + " " + last.message);
		// A Logstash line is level, channel, code and message separated by tabs; a plain warning
		// carries code 0.
		Assert.Equal("Warn\ttest\t0\tline 1", LogstashLogger.Instance.Lines.Last());
		Assert.Equal(new[] { "[test] line 1" }, engineLog);
	}

	[Fact]
	public void EngineLogReachesLoggersOnce()
	{
		Application.logMessageReceived += Capture;
		Debug.LogError("engine line");
		Application.logMessageReceived -= Capture;

		ConsoleLog last = JBLogger.instance.Logs.Last(l => l.channel == Logger.UNITY_CHANNEL);
		Assert.Equal("Error unity engine line", last.level + " " + last.channel + " " + last.message);
		Assert.Contains("Error\tunity\t" + ErrorCodes.UnityError + "\tengine line", LogstashLogger.Instance.Lines);
		// The engine line is seen exactly once: the loggers taking it do not echo it back into the
		// engine log.
		Assert.Single(engineLog, "engine line");
	}

	[Fact]
	public void EngineErrorsAreTriaged()
	{
		var incidents = App.Instance.Errors.Incidents;
		int count = incidents.Count;
		Debug.LogError("Stale touch detected");
		Debug.LogError("[EGL] bad window");
		// Neither of the first two errors adds an incident. The EGL one is logged with an empty
		// channel, its own code and an "Egl Error: " prefix.
		Assert.Equal(count, incidents.Count);
		Assert.Equal("Error\t\t" + (int)ErrorCode.LogEglError + "\tEgl Error: [EGL] bad window", LogstashLogger.Instance.Lines.Last());

		Debug.LogError("IOException: disk full");
		ErrorIncident incident = incidents.Last();
		Assert.StartsWith("Error: IOException: disk full", incident.ErrorMessage);
		// An IOException message is marked as a write problem and is not logged as an error.
		Assert.True(incident.RelatedToWriteProblem);
		Assert.False(incident.LogAsError);
	}

	[Fact]
	public void DebugToLoggerWritesOnlyToEngineLog()
	{
		// A Session is created only if an earlier test destroyed the running one, and a frame lets
		// it start.
		if (!Session.Exists)
		{
			new GameObject("Session").AddComponent<Session>();
			EngineLoop.Frame(1f / 60f);
		}
		int lines = JBLogger.instance.Logs.Count;
		Application.logMessageReceived += Capture;
		new DebugToLogger().DebugCh("test", "a", null, 3);
		Application.logMessageReceived -= Capture;

		// The null argument leaves an empty slot, so "a" and 3 are joined by two spaces. No line
		// reaches JBLogger.
		Assert.Equal(new[] { "a  3" }, engineLog);
		Assert.Equal(lines, JBLogger.instance.Logs.Count);
	}
}
