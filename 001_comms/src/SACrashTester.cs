/// <summary>
/// Holds one static method, CrashApp, whose body performs no action.
/// </summary>
public static class SACrashTester
{
    static public void CrashApp()
    {
    }
}
