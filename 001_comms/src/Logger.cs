using System;
using UnityEngine;

/// <summary>
/// The game's log: hands each line to the loggers given to Init. Engine logs come in too once
/// ListenForUnityLogs is called, on the channel "unity".
/// </summary>
public static class Logger
{
	public const string UNITY_CHANNEL = "unity";

	/// <summary>
	/// Loggers that write to the engine log turn this off while they do, so their lines do not come
	/// back in. It is kept per thread: a logger writing on another thread neither drops this
	/// thread's engine lines nor, switching back, leaves the flag off.
	/// </summary>
	public static bool UnityLogsToLogger { get { return !unityLogsOff; } set { unityLogsOff = !value; } }

	[ThreadStatic]
	private static bool unityLogsOff;

	private static Loggable[] loggers = new Loggable[0];

	public static void Init(Loggable[] loggers)
	{
		Logger.loggers = loggers;
		foreach (Loggable logger in loggers) logger.Init();
	}

	/// <summary>
	/// Passes every engine log to the loggers, then to the given handler.
	/// </summary>
	public static void ListenForUnityLogs(Application.LogCallback handler)
	{
		Application.logMessageReceived += (logString, stackTrace, type) =>
		{
			if (!UnityLogsToLogger) return;
			if (type == LogType.Error || type == LogType.Exception || type == LogType.Assert)
				ErrorCh(UNITY_CHANNEL, ErrorCodes.UnityError, logString);
			else if (type == LogType.Warning)
				WarnCh(UNITY_CHANNEL, logString);
			else
				LogCh(UNITY_CHANNEL, logString);
			if (handler != null) handler(logString, stackTrace, type);
		};
	}

	public static string CreateUnityLogString(string logString, string stackTrace, LogType type)
	{
		return type + ": " + logString + "\n" + stackTrace;
	}

	/// <summary>
	/// A hash of the text that stays the same from run to run (FNV-1a), so error codes can be listed
	/// in the config.
	/// </summary>
	public static int CreateErrorHash(string text)
	{
		uint hash = 2166136261;
		foreach (char c in text)
		{
			hash = (hash ^ c) * 16777619;
		}
		return (int)hash;
	}

	/// <summary>
	/// The arguments joined by spaces, null ones as empty text.
	/// </summary>
	public static string Format(object[] objects)
	{
		return string.Join(" ", Array.ConvertAll(objects, o => string.Empty + o));
	}

	public static void Debug(params object[] objects)
	{
		foreach (Loggable logger in loggers) logger.Debug(objects);
	}

	public static void Warn(params object[] objects)
	{
		foreach (Loggable logger in loggers) logger.Warn(objects);
	}

	public static void Error(int errorCode, params object[] objects)
	{
		foreach (Loggable logger in loggers) logger.Error(errorCode, objects);
	}

	public static void LogCh(string channel, params object[] objects)
	{
		foreach (Loggable logger in loggers) logger.LogCh(channel, objects);
	}

	public static void DebugCh(string channel, params object[] objects)
	{
		foreach (Loggable logger in loggers) logger.DebugCh(channel, objects);
	}

	public static void InfoCh(string channel, params object[] objects)
	{
		foreach (Loggable logger in loggers) logger.InfoCh(channel, objects);
	}

	public static void WarnCh(string channel, params object[] objects)
	{
		foreach (Loggable logger in loggers) logger.WarnCh(channel, objects);
	}

	public static void ErrorCh(string channel, int errorCode, params object[] objects)
	{
		foreach (Loggable logger in loggers) logger.ErrorCh(channel, errorCode, objects);
	}
}
