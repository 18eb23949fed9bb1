/// <summary>
/// Formatting callbacks: one turns a ConsoleLog into text, the other reworks a whole body string.
/// </summary>
public delegate string JBCEmailFormatter(ConsoleLog log);
public delegate string JBCEmailPostFormatter(string body);
