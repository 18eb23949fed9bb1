using System;
using System.Collections;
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

	/// <summary>
	/// The assets kept loaded.
	/// </summary>
	public readonly ResourcePool Pool = new ResourcePool();

	public UnityEngine.Object Load(string path)
	{
		UnityEngine.Object loaded = Resources.Load(path);
		if (loaded == null)
		{
			Logger.WarnCh("resources", "Resource missing: " + path);
		}
		return loaded;
	}

	/// <summary>
	/// A managed asset is the link at "Managed/" and its id, unpacked; another, the resource at its
	/// id.
	/// </summary>
	public UnityEngine.Object Load(UnityAsset asset)
	{
		if (asset == null) return null;
		ResourceLink link = Resources.Load("Managed/" + asset.id) as ResourceLink;
		return link != null ? UnpackResourceLink(link, asset.id) : Load(asset.id);
	}

	/// <summary>
	/// What a link points at: for an atlas sprite the link itself (the caller cuts link.SpriteName
	/// out of the atlas), for image bytes their texture, for a scene the link; otherwise the linked
	/// asset. Null when the link holds none of these.
	/// </summary>
	public UnityEngine.Object UnpackResourceLink(ResourceLink link, string id)
	{
		if (!string.IsNullOrEmpty(link.SpriteName)) return link.Resource != null ? link : null;
		if (link.HasJpegData())
		{
			Texture2D texture = new Texture2D(2, 2) { name = id, wrapMode = link.JpegWrapMode };
			texture.LoadImage(link.JpegData);
			return texture;
		}
		if (!string.IsNullOrEmpty(link.SceneName)) return link;
		return link.Resource;
	}

	/// <summary>
	/// Where the resource of an id is looked for.
	/// </summary>
	public static string TryGetResPath(string id)
	{
		return "Resources/Managed/" + id;
	}

	/// <summary>
	/// A resource by its path alone, not through a link.
	/// </summary>
	public static UnityEngine.Object LoadUnmanaged(string path)
	{
		return Resources.Load(path);
	}

	/// <summary>
	/// This build has no asset bundles (BundleLoader): no asset is in one (so none is the best match
	/// for an asset), there are no bundle states to set up and none to unload.
	/// </summary>
	public bool IsInAssetBundle(string id)
	{
		return false;
	}

	public string GetBestMatchAssetBundleName(string id)
	{
		return null;
	}

	public void InitializeBundleStates()
	{
	}

	public void UnloadAllAssetBundles()
	{
	}

	/// <summary>
	/// Loads the link of an id over a frame and hands it on.
	/// </summary>
	public IEnumerator LoadAsyncTask(string id, Action<UnityEngine.Object> onLoaded)
	{
		yield return null;
		onLoaded(Resources.Load("Managed/" + id));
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

	/// <summary>
	/// Shows the sprite's image (by its id) in the widget; missing art leaves it without one.
	/// </summary>
	public void LoadInto(UIScalingSprite widget, ScalingSprite sprite)
	{
		widget.SetSprite(sprite, sprite == null ? null : Load(sprite.id));
	}
}
