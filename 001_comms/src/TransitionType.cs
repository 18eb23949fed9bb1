/// <summary>
/// The look of the loading-screen transition.
/// </summary>
public enum TransitionType
{
	Wolf,
	QuickLoad
}
