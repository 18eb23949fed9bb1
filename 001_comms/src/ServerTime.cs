using System;

/// <summary>
/// The game server's clock: the device's UTC time moved by the offset the last batch response
/// reported.
/// </summary>
public class ServerTime
{
	public static readonly ServerTime Instance = new ServerTime();

	private TimeSpan offset = TimeSpan.Zero;

	public DateTime GetCurrentTime()
	{
		return DateTime.UtcNow + offset;
	}

	/// <summary>
	/// The current server time as a millisecond Unix timestamp.
	/// </summary>
	public long GetCurrentTimestamp()
	{
		return GetCurrentTime().DateTimeToUnixMSTimestamp();
	}

	public void SetServerTime(long unixMSTimestamp)
	{
		offset = DateTimeExtensions.UnixMSTimestampToDateTime(unixMSTimestamp) - DateTime.UtcNow;
	}
}
