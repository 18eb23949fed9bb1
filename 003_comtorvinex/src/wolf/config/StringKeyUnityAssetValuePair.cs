/*
 * Pairs a string key with the id of a Unity asset, writing key as 1 and value_id as 2 only when
 * non-empty. The asset is reached through value, which asks the GameConfig by id and keeps the
 * result until _IsPropertyDirty returns true.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A key with an asset (a troop's or combiner's deploy sounds). Fields at their defaults are left out.
	/// </summary>
	public class StringKeyUnityAssetValuePair : RakshaItem
	{
		[DefaultValue("")]
		public string key = string.Empty;

		[DefaultValue("")]
		public string value_id = string.Empty;

		[JsonIgnore]
		public UnityAsset value
		{
			get
			{
				if (_IsPropertyDirty(_value, value_id))
				{
					_value = GetDb<GameConfig>().GetUnityAssetById(value_id);
				}
				return _value;
			}
		}
		private UnityAsset _value = null;

		public StringKeyUnityAssetValuePair()
		{
		}

		public StringKeyUnityAssetValuePair(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					key = _input.ReadString();
					break;
				case 2:
					value_id = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// An empty key is never written, so a pair with only an asset reads back with key
			// empty.
			if (!string.IsNullOrEmpty(key))
			{
				_output.Write(1, key);
			}
			if (!string.IsNullOrEmpty(value_id))
			{
				_output.Write(2, value_id);
			}
		}
	}
}
