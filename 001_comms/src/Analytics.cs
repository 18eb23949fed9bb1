using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The game's analytics events, written to the log on the "analytics" channel.
/// </summary>
public static class Analytics
{
	public static void TrackEvent(string name, Dictionary<string, string> properties)
	{
		Logger.InfoCh("analytics", name + " " + string.Join(", ", properties.Select(p => p.Key + "=" + p.Value)));
	}

	public static void TrackEvent(string name, string key, string value)
	{
		TrackEvent(name, new Dictionary<string, string> { { key, value } });
	}
}
