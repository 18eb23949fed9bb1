/// <summary>
/// Debug switches for trying features out, kept for the run.
/// </summary>
public class GameFeatures
{
	public static readonly GameFeatures Instance = new GameFeatures();

	/// <summary>
	/// Above 0, and with mocked comms, the tutorial group whose starting village is used instead of
	/// the config's.
	/// </summary>
	public int Features_OverrideTutorialGroup;
}
