// Stand-in for the Kochava ad-attribution SDK (an ad service, not rebuilt): this device has no
// attribution data.
public static class Kochava
{
	public static string GetAttributionData()
	{
		return string.Empty;
	}
}
