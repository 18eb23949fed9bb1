/// <summary>
/// Battle save progress: not started, in progress or done, with None as zero.
/// </summary>
public enum BattleSaveState
{
    None = 0,
    Saving,
    Saved
}
