/// <summary>
/// Puts on the developer console's menu the debug tools that nothing else starts.
/// </summary>
public class DebugConsoleMenus
{
	public DebugConsoleMenus()
	{
		JBConsole.AddMenu("Debug Tools/Performance Monitor", () => PerformanceMonitor.Toggle());
		JBConsole.AddMenu("Debug Tools/Resource Consistency Check", ResourceConsistencyChecker.RunCheck);
		JBConsole.AddMenu("Debug Tools/Resource Consistency Results", ResourceConsistencyChecker.PrintConsistencyResults);
	}
}
