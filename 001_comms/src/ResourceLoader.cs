using System;
using com.torvinex.wolf.config;
using UnityEngine;

/// <summary>
/// Loads the game's assets from the resources that ship with the build, by path or by the config's
/// UnityAsset (whose id is its path); a missing asset gives null and a warning.
/// </summary>
public class ResourceLoader
{
	private static ResourceLoader _instance;

	public static ResourceLoader Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new ResourceLoader();
			}
			return _instance;
		}
	}

	public UnityEngine.Object Load(string path)
	{
		UnityEngine.Object loaded = Resources.Load(path);
		if (loaded == null)
		{
			Logger.WarnCh("resources", "Resource missing: " + path);
		}
		return loaded;
	}

	public UnityEngine.Object Load(UnityAsset asset)
	{
		return asset == null ? null : Load(asset.id);
	}

	/// <summary>
	/// Loads the asset the current game config names (e.g. config =&gt; config.uiConfig.x); when it
	/// names none or it does not load, the one the baked config names, which ships with the build.
	/// </summary>
	public UnityEngine.Object LoadWithFallback(Func<GameConfig, UnityAsset> pick)
	{
		UnityEngine.Object loaded = Config.Shared == null ? null : Load(pick(Config.Shared));
		if (loaded == null && Config.SharedBaked != null)
		{
			loaded = Load(pick(Config.SharedBaked));
		}
		return loaded;
	}
}
