/// <summary>
/// A logger that writes every line, whatever call it came through, as its level, channel (null
/// for none), text and error code.
/// </summary>
public abstract class LoggableBase : Loggable
{
	/// <summary>
	/// Has an empty body, so calling it has no effect at this level.
	/// </summary>
	public void Init()
	{
	}

	/// <summary>
	/// Log and Info are the same call: both write at Info level with no channel.
	/// </summary>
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

	/// <summary>
	/// Only Error and ErrorCh pass an error code; every other call leaves Write's errorCode at
	/// ErrorCodes.NotError.
	/// </summary>
	public void Error(int errorCode, params object[] objects)
	{
		Write(ConsoleLevel.Error, null, objects, errorCode);
	}

	/// <summary>
	/// The Ch variants pass the channel through unchanged, so a null channel here writes the same
	/// line as the plain call.
	/// </summary>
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

	/// <summary>
	/// The one method a subclass must supply; it receives the params array as given and
	/// unformatted, so joining or formatting the objects is up to it.
	/// </summary>
	protected abstract void Write(ConsoleLevel level, string channel, object[] objects, int errorCode = ErrorCodes.NotError);
}
