/// <summary>
/// Where the progress an overlay shows stands.
/// </summary>
public enum ProgressState
{
}
