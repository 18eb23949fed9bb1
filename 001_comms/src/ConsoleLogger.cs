using UnityEngine;

/// <summary>
/// Logs to the engine log (Debug). Lines from the engine log itself are already there.
/// </summary>
public class ConsoleLogger : LoggableBase
{
	protected override void Write(ConsoleLevel level, string channel, object[] objects, int errorCode)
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
