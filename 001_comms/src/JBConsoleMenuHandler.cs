/// <summary>
/// Parameterless callback with no result, named for console menu actions.
/// </summary>
public delegate void JBConsoleMenuHandler();
