// Stand-in for the JBConsole library's ConsoleLog: one line kept by the console. Not the library.
public class ConsoleLog
{
	public string level;
	public string channel;
	public string message;
}
