/// <summary>
/// Callback that takes a single ConsoleLog entry and returns nothing.
/// </summary>
public delegate void JBCLogSelectedHandler(ConsoleLog log);
