using System;

/// <summary>
/// UTC times as the server's millisecond Unix timestamps.
/// </summary>
public static class DateTimeExtensions
{
	public static long DateTimeToUnixMSTimestamp(this DateTime time)
	{
		return new DateTimeOffset(DateTime.SpecifyKind(time, DateTimeKind.Utc)).ToUnixTimeMilliseconds();
	}

	public static DateTime UnixMSTimestampToDateTime(long timestamp)
	{
		return DateTimeOffset.FromUnixTimeMilliseconds(timestamp).UtcDateTime;
	}
}
