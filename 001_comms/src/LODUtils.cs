/// <summary>
/// Detail levels as text.
/// </summary>
public static class LODUtils
{
	public static string ToString(ELODLevel level)
	{
		return level.ToString();
	}
}
