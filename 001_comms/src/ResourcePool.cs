using System.Collections.Generic;

/// <summary>
/// Keeps loaded assets by key so that they stay loaded for the whole run. Nothing is kept for a
/// missing asset.
/// </summary>
public class ResourcePool
{
	private readonly Dictionary<string, UnityEngine.Object> retained = new Dictionary<string, UnityEngine.Object>();

	public void Retain(string key, UnityEngine.Object asset, bool retainAlways = false)
	{
		if (asset == null) return;
		retained[key] = asset;
	}

	public UnityEngine.Object Get(string key)
	{
		UnityEngine.Object asset;
		return retained.TryGetValue(key, out asset) ? asset : null;
	}
}
