using System;
using JsonFx.Json;
using raksha;
using UnityEngine;

/// <summary>
/// Holds one config (game, language, news or live) on a RakshaRoot: the copy baked into the build
/// and the current data, which starts as the baked copy and is replaced by the server's newer one.
/// The current data is the root's database of its type, so records on that root resolve their ids
/// in it.
/// </summary>
public class ConfigHandle<T> where T : RakshaItem, new()
{
	public readonly RakshaRoot Root;

	/// <summary>
	/// Raised each time the current data is set.
	/// </summary>
	public event Action ConfigChanged;

	public ConfigHandle(RakshaRoot root)
	{
		Root = root;
	}

	/// <summary>
	/// The current config; null until one is loaded.
	/// </summary>
	public T Data { get; private set; }

	/// <summary>
	/// The copy baked into the build; null until it is loaded.
	/// </summary>
	public T BakedConfig { get; private set; }

	public bool HasData { get { return Data != null; } }

	/// <summary>
	/// Loads the copy baked into the build, a JSON resource of the record's fields, and makes it the
	/// current data. The record is written and read back on this handle's root, so its records
	/// resolve their ids there.
	/// </summary>
	public void LoadBaked(string path)
	{
		TextAsset asset = (TextAsset)ResourceLoader.Instance.Load(path);
		BakedConfig = ProtoItem.FromBytes<T>(JsonReader.Deserialize<T>(asset.text).ToBytes(), Root);
		SetData(BakedConfig);
	}

	/// <summary>
	/// Makes the config the current data and the root's database, then raises ConfigChanged.
	/// </summary>
	public void SetData(T data)
	{
		Data = data;
		Root.SetDb(data);
		Action changed = ConfigChanged;
		if (changed != null)
		{
			changed();
		}
	}
}
