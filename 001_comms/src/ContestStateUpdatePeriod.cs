/// <summary>
/// When a contest state update happens: at load or while live.
/// </summary>
public enum ContestStateUpdatePeriod
{
	Load,
	Live
}
