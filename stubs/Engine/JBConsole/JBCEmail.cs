// Stand-in for the JBConsole library's e-mail plugin: a console button that mails the log. There
// is no mail here, so it mails nothing. Not the library.
public class JBCEmail
{
	public bool Inverted;

	public static JBCEmail RegisterToConsole(string address, string subject)
	{
		return new JBCEmail();
	}
}
