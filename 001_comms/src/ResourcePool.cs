using System.Collections.Generic;

/// <summary>
/// Keeps loaded assets by key so that they stay loaded; an asset retained always is kept for the
/// whole run. Nothing is kept for a missing asset.
/// </summary>
public class ResourcePool
{
	private readonly Dictionary<string, UnityEngine.Object> retained = new Dictionary<string, UnityEngine.Object>();

	private readonly HashSet<string> always = new HashSet<string>();

	public void Retain(string key, UnityEngine.Object asset, bool retainAlways = false)
	{
		if (asset == null) return;
		retained[key] = asset;
		if (retainAlways) always.Add(key);
	}

	public UnityEngine.Object Get(string key)
	{
		UnityEngine.Object asset;
		return retained.TryGetValue(key, out asset) ? asset : null;
	}
}
