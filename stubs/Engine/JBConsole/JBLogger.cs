// Stand-in for the JBConsole library's JBLogger: keeps the lines the console shows. Not the
// library.
using System.Collections.Generic;

public class JBLogger
{
	public static readonly JBLogger instance = new JBLogger();

	public bool RecordStackTrace = true;

	public readonly List<ConsoleLog> Logs = new List<ConsoleLog>();

	public void AddCh(string level, string channel, string message)
	{
		Logs.Add(new ConsoleLog { level = level, channel = channel, message = message });
	}
}
