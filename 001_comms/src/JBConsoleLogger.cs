/// <summary>
/// Logs to the developer console (JBConsole).
/// </summary>
public class JBConsoleLogger : LoggableBase
{
	protected override void Write(ConsoleLevel level, string channel, object[] objects, int errorCode)
	{
		JBLogger.instance.AddCh(level.ToString(), channel, Logger.Format(objects));
	}
}
