/// <summary>
/// Key bindings for the debug tools. The tools are reached through the console menu
/// (DebugConsoleMenus), so no key is bound.
/// </summary>
public class DebugKeyBindings
{
}
