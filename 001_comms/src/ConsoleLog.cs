/// <summary>
/// Console log severity levels from Debug to Fatal, plus the console menu modes.
/// </summary>
public enum ConsoleLevel
{
	Debug,
	Info,
	Warn,
	Error,
	Fatal
}

public enum ConsoleMenu
{
	Channels,
	Levels,
	Search,
	Menu,
	Hide
}
