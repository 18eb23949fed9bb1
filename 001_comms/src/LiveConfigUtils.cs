using com.torvinex.wolf.liveconfig;

/// <summary>
/// Helpers over live config records.
/// </summary>
public static class LiveConfigUtils
{
	/// <summary>
	/// An image is valid when it points at something to download.
	/// </summary>
	public static bool IsValid(LiveImage image)
	{
		return image != null && !string.IsNullOrEmpty(image.url);
	}
}
