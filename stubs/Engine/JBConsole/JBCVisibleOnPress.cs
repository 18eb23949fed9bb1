// Stand-in for the JBConsole library's plugin that shows the console on a press of the screen.
// There is no screen here, so it does nothing. Not the library.
public class JBCVisibleOnPress
{
	public static void RegisterToConsole()
	{
	}
}
