using UnityEngine;

/// <summary>
/// Logs to the engine log (Debug). Lines from the engine log itself are already there.
/// </summary>
public class ConsoleLogger : Loggable
{

	public void Init()
	{
	}

	public void Log(params object[] objects)
	{
		Write(ConsoleLevel.Info, null, objects);
	}

	public void Debug(params object[] objects)
	{
		Write(ConsoleLevel.Debug, null, objects);
	}

	public void Warn(params object[] objects)
	{
		Write(ConsoleLevel.Warn, null, objects);
	}

	public void Info(params object[] objects)
	{
		Write(ConsoleLevel.Info, null, objects);
	}

	public void Error(int errorCode, params object[] objects)
	{
		Write(ConsoleLevel.Error, null, objects, errorCode);
	}

	public void LogCh(string channel, params object[] objects)
	{
		Write(ConsoleLevel.Info, channel, objects);
	}

	public void DebugCh(string channel, params object[] objects)
	{
		Write(ConsoleLevel.Debug, channel, objects);
	}

	public void InfoCh(string channel, params object[] objects)
	{
		Write(ConsoleLevel.Info, channel, objects);
	}

	public void WarnCh(string channel, params object[] objects)
	{
		Write(ConsoleLevel.Warn, channel, objects);
	}

	public void ErrorCh(string channel, int errorCode, params object[] objects)
	{
		Write(ConsoleLevel.Error, channel, objects, errorCode);
	}

	private void Write(ConsoleLevel level, string channel, object[] objects, int errorCode = ErrorCodes.NotError)
	{
		if (channel == Logger.UNITY_CHANNEL) return;

		string msg = (channel != null ? "[" + channel + "] " : string.Empty) + Logger.Format(objects);
		bool orig = Logger.UnityLogsToLogger;
		Logger.UnityLogsToLogger = false;
		if (level == ConsoleLevel.Error)
			UnityEngine.Debug.LogError(msg);
		else if (level == ConsoleLevel.Warn)
			UnityEngine.Debug.LogWarning(msg);
		else
			UnityEngine.Debug.Log(msg);
		Logger.UnityLogsToLogger = orig;
	}
}
