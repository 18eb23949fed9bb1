// Stand-in for the JBConsole library's e-mail plugin: a console button that mails the log. There
// is no mail here, so it only keeps its settings. Not the library.
public class JBCEmail
{
	public string Address;
	public string Subject;
	public bool Inverted;

	public static JBCEmail RegisterToConsole(string address, string subject)
	{
		return new JBCEmail { Address = address, Subject = subject };
	}
}
