/*
 * Holds a resource type with the ids of its portrait and icon, and writes each as a numbered key
 * only when it differs from its default, so missing keys read back as the defaults. The portrait
 * and icon properties turn the ids into objects through the GameConfig from GetDb. They keep the
 * result and fetch again only when _IsPropertyDirty returns true for the cached value and id.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// The art of a resource type: its portrait and icon. Fields at their defaults are left out.
	/// </summary>
	public class ResourceTemplate : RakshaItem
	{
		[DefaultValue(ResourceType.NA)]
		public ResourceType type = ResourceType.NA;

		[DefaultValue("")]
		public string portrait_id = string.Empty;

		[DefaultValue("")]
		public string icon_id = string.Empty;

		[JsonIgnore]
		public ScalingSprite portrait
		{
			get
			{
				if (_IsPropertyDirty(_portrait, portrait_id))
				{
					_portrait = GetDb<GameConfig>().GetScalingSpriteById(portrait_id);
				}
				return _portrait;
			}
		}
		private ScalingSprite _portrait = null;

		[JsonIgnore]
		public UnityAsset icon
		{
			get
			{
				if (_IsPropertyDirty(_icon, icon_id))
				{
					_icon = GetDb<GameConfig>().GetUnityAssetById(icon_id);
				}
				return _icon;
			}
		}
		private UnityAsset _icon = null;

		public ResourceTemplate()
		{
		}

		public ResourceTemplate(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					// The enum goes over the wire as its unsigned value and is cast back on read,
					// so reordering ResourceType values would change what stored data means.
					type = (ResourceType)_input.ReadUint();
					break;
				case 2:
					portrait_id = _input.ReadString();
					break;
				case 3:
					icon_id = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (type != ResourceType.NA)
			{
				_output.Write(1, (uint)type);
			}
			if (!string.IsNullOrEmpty(portrait_id))
			{
				_output.Write(2, portrait_id);
			}
			if (!string.IsNullOrEmpty(icon_id))
			{
				_output.Write(3, icon_id);
			}
		}
	}
}
