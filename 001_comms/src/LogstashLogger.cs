using System.Collections.Generic;

/// <summary>
/// Logs to logstash. Stand-in for the logstash server: nothing is sent anywhere; each line, as it
/// would be shipped, is kept in Lines for the run.
/// </summary>
public class LogstashLogger : LoggableBase
{
	public static readonly LogstashLogger Instance = new LogstashLogger();

	public readonly List<string> Lines = new List<string>();

	protected override void Write(ConsoleLevel level, string channel, object[] objects, int errorCode)
	{
		Lines.Add(level + "\t" + channel + "\t" + errorCode + "\t" + Logger.Format(objects));
	}
}
