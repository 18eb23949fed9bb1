using UnityEngine;

/// <summary>
/// Client features that can be switched off on a device: each is on unless its "ClientFeature_"
/// key in the player prefs is 0.
/// </summary>
public static class ClientFeatureFlags
{
	public enum ClientFeatureType
	{
		TextureTroopPortraits,
		ClickableReplayButtons
	}

	public static bool IsFeatureEnabled(ClientFeatureType feature)
	{
		return PlayerPrefs.GetInt("ClientFeature_" + feature, 1) != 0;
	}
}
