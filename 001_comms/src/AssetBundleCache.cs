/*
 * Records, per asset bundle name, a version number, a hash string and a CRC in Unity's PlayerPrefs
 * store, so the values survive between runs. Each kind of value has its own has, get and set
 * method, and each builds its storage key by appending a fixed suffix to the bundle name. Values
 * are written to disk when SaveCachedData forces it or when Unity saves PlayerPrefs itself.
 */
using UnityEngine;

/// <summary>
/// Simple asset bundle cache helper class.
/// </summary>
public static class AssetBundleCache {

	#region Cached Bundle Version Methods

	public static bool HasCachedBundle(string bundleName) {
		return PlayerPrefs.HasKey(GetCachedBundleVersionKey(bundleName));
	}

	/// <summary>
	/// Returns -1 when no version has been stored for this bundle, so callers can tell "never
	/// cached" from any real version of zero or more.
	/// </summary>
	public static int GetCachedBundleVersion(string bundleName) {
		return PlayerPrefs.GetInt(GetCachedBundleVersionKey(bundleName), -1);
	}

	public static void SetCachedBundleVersion(string bundleName, int version) {
		PlayerPrefs.SetInt(GetCachedBundleVersionKey(bundleName), version);
	}
	#endregion

	#region Cached Bundle Hash Methods

	public static bool HasCachedBundleHash(string bundleName) {
		return PlayerPrefs.HasKey(GetCachedBundleHashKey(bundleName));
	}
	
	public static string GetCachedBundleHash(string bundleName) {
		return PlayerPrefs.GetString(GetCachedBundleHashKey(bundleName), string.Empty);
	}

	public static void SetCachedBundleHash(string bundleName, string hash) {
		PlayerPrefs.SetString(GetCachedBundleHashKey(bundleName), hash);
	}
	#endregion

	#region Cached Bundle CRC Methods

	public static bool HasCachedBundleCRC(string bundleName) {
		return PlayerPrefs.HasKey(GetCachedBundleCRCKey(bundleName));
	}

	/// <summary>
	/// PlayerPrefs only stores signed ints, so the CRC is kept as its bit pattern: a CRC of
	/// 4294967295 is written as -1 and cast back to 4294967295 here. An absent key reads as 0.
	/// </summary>
	public static uint GetCachedBundleCRC(string bundleName) {
		return (uint)PlayerPrefs.GetInt(GetCachedBundleCRCKey(bundleName), 0);
	}

	public static void SetCachedBundleCRC(string bundleName, uint crc) {
		PlayerPrefs.SetInt(GetCachedBundleCRCKey(bundleName), (int)crc);
	}

	#endregion

	/// <summary>
	/// Call this if you need to force the cached data to be written.
	/// Otherwise, the cache data will by written back to disk automatically.
	/// </summary>
	public static void SaveCachedData() {
		PlayerPrefs.Save();
	}

	#region Data Key Helper Methods

	/// <summary>
	/// Keys share one PlayerPrefs namespace, e.g. bundle "ui" uses "ui_VERSION", "ui_HASH" and
	/// "ui_CRC"; any other PlayerPrefs key with the same text would collide.
	/// </summary>
	private static string GetCachedBundleVersionKey(string bundleName) {
		return bundleName + "_VERSION";
	}
	
	private static string GetCachedBundleHashKey(string bundleName) {
		return bundleName + "_HASH";
	}

	private static string GetCachedBundleCRCKey(string bundleName) {
		return bundleName + "_CRC";
	}
	
	#endregion
}
