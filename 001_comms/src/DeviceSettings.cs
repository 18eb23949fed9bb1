using UnityEngine;

/// <summary>
/// This device's debug settings, kept in PlayerPrefs.
/// </summary>
public static class DeviceSettings
{
	/// <summary>
	/// Commands are answered locally (HandleMocked) and never sent to the game server.
	/// </summary>
	public static bool MockedComms
	{
		get { return PlayerPrefs.GetInt("MockedComms") == 1; }
		set { PlayerPrefs.SetInt("MockedComms", value ? 1 : 0); }
	}

	/// <summary>
	/// The performance monitor draws its overlay; on unless turned off.
	/// </summary>
	public static bool ShowPerformance
	{
		get { return PlayerPrefs.GetInt("ShowPerformance", 1) == 1; }
		set { PlayerPrefs.SetInt("ShowPerformance", value ? 1 : 0); }
	}
}
