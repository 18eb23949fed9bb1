using System.Collections.Generic;

/// <summary>
/// Logs to logstash. Stand-in for the logstash server: nothing is sent anywhere; each line, as it
/// would be shipped, is kept in Lines for the run.
/// </summary>
public class LogstashLogger : Loggable
{
	public static readonly LogstashLogger Instance = new LogstashLogger();

	public readonly List<string> Lines = new List<string>();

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
		Lines.Add(level + "\t" + channel + "\t" + errorCode + "\t" + Logger.Format(objects));
	}
}
