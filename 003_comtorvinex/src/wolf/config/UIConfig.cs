/*
 * Holds six asset ids for the user interface, read from proto keys 1 to 6 and written back under
 * the same keys. Each id has a matching UnityAsset property that looks the asset up through
 * GetDb<GameConfig>().GetUnityAssetById and keeps it in a private field. The ids are the only
 * stored state, and the assets are derived from them on demand.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// The user interface's settings: the avatar backgrounds of each faction, and the masks and the
	/// material that bake the in-game troop portraits, and the crystal gift dialog's prefab. Other
	/// keys are skipped.
	/// </summary>
	public class UIConfig : RakshaItem
	{
		/// <summary>
		/// The *_id strings are what ReadKey and Write carry. The UnityAsset properties below are
		/// marked JsonIgnore, so JSON output holds these ids and never the looked-up assets.
		/// </summary>
		[DefaultValue("")]
		public string decepticonAvatarBackground_id = string.Empty;

		[DefaultValue("")]
		public string autbotAvatarBackground_id = string.Empty;

		[DefaultValue("")]
		public string troopTextureMask_id = string.Empty;

		[DefaultValue("")]
		public string troopTextureMaterial_id = string.Empty;

		[DefaultValue("")]
		public string overlayTroopTextureMask_id = string.Empty;

		[DefaultValue("")]
		public string crystalGiftOptionDialog_id = string.Empty;

		public UIConfig()
		{
		}

		public UIConfig(RakshaRoot root) : base(root)
		{
		}

		/// <summary>
		/// The lookup runs on the first get. After that it runs again only when _IsPropertyDirty
		/// returns true for the cached asset and the current id. In every other case the backing
		/// field is returned as it stands. The five properties below follow the same pattern.
		/// </summary>
		[JsonIgnore]
		public UnityAsset decepticonAvatarBackground
		{
			get
			{
				if (_IsPropertyDirty(_decepticonAvatarBackground, decepticonAvatarBackground_id))
				{
					// The lookup goes through the GameConfig that GetDb finds, so the result
					// depends on that config's unity assets at the time of the get.
					_decepticonAvatarBackground = GetDb<GameConfig>().GetUnityAssetById(decepticonAvatarBackground_id);
				}
				return _decepticonAvatarBackground;
			}
		}
		private UnityAsset _decepticonAvatarBackground = null;

		[JsonIgnore]
		public UnityAsset autbotAvatarBackground
		{
			get
			{
				if (_IsPropertyDirty(_autbotAvatarBackground, autbotAvatarBackground_id))
				{
					_autbotAvatarBackground = GetDb<GameConfig>().GetUnityAssetById(autbotAvatarBackground_id);
				}
				return _autbotAvatarBackground;
			}
		}
		private UnityAsset _autbotAvatarBackground = null;

		[JsonIgnore]
		public UnityAsset troopTextureMask
		{
			get
			{
				if (_IsPropertyDirty(_troopTextureMask, troopTextureMask_id))
				{
					_troopTextureMask = GetDb<GameConfig>().GetUnityAssetById(troopTextureMask_id);
				}
				return _troopTextureMask;
			}
		}
		private UnityAsset _troopTextureMask = null;

		[JsonIgnore]
		public UnityAsset troopTextureMaterial
		{
			get
			{
				if (_IsPropertyDirty(_troopTextureMaterial, troopTextureMaterial_id))
				{
					_troopTextureMaterial = GetDb<GameConfig>().GetUnityAssetById(troopTextureMaterial_id);
				}
				return _troopTextureMaterial;
			}
		}
		private UnityAsset _troopTextureMaterial = null;

		[JsonIgnore]
		public UnityAsset overlayTroopTextureMask
		{
			get
			{
				if (_IsPropertyDirty(_overlayTroopTextureMask, overlayTroopTextureMask_id))
				{
					_overlayTroopTextureMask = GetDb<GameConfig>().GetUnityAssetById(overlayTroopTextureMask_id);
				}
				return _overlayTroopTextureMask;
			}
		}
		private UnityAsset _overlayTroopTextureMask = null;

		[JsonIgnore]
		public UnityAsset crystalGiftOptionDialog
		{
			get
			{
				if (_IsPropertyDirty(_crystalGiftOptionDialog, crystalGiftOptionDialog_id))
				{
					_crystalGiftOptionDialog = GetDb<GameConfig>().GetUnityAssetById(crystalGiftOptionDialog_id);
				}
				return _crystalGiftOptionDialog;
			}
		}
		private UnityAsset _crystalGiftOptionDialog = null;

		/// <summary>
		/// Keys 1 to 6 map one to one onto the id fields in declaration order. A key added here
		/// must get the same number in Write, or the value will not survive a round trip.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					decepticonAvatarBackground_id = _input.ReadString();
					break;
				case 2:
					autbotAvatarBackground_id = _input.ReadString();
					break;
				case 3:
					troopTextureMask_id = _input.ReadString();
					break;
				case 4:
					troopTextureMaterial_id = _input.ReadString();
					break;
				case 5:
					overlayTroopTextureMask_id = _input.ReadString();
					break;
				case 6:
					crystalGiftOptionDialog_id = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		/// <summary>
		/// Null and empty ids are left out altogether. On reading, a missing key leaves the field
		/// at its initializer, string.Empty. So an id set to null is written as nothing and reads
		/// back as an empty string.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(decepticonAvatarBackground_id))
			{
				_output.Write(1, decepticonAvatarBackground_id);
			}
			if (!string.IsNullOrEmpty(autbotAvatarBackground_id))
			{
				_output.Write(2, autbotAvatarBackground_id);
			}
			if (!string.IsNullOrEmpty(troopTextureMask_id))
			{
				_output.Write(3, troopTextureMask_id);
			}
			if (!string.IsNullOrEmpty(troopTextureMaterial_id))
			{
				_output.Write(4, troopTextureMaterial_id);
			}
			if (!string.IsNullOrEmpty(overlayTroopTextureMask_id))
			{
				_output.Write(5, overlayTroopTextureMask_id);
			}
			if (!string.IsNullOrEmpty(crystalGiftOptionDialog_id))
			{
				_output.Write(6, crystalGiftOptionDialog_id);
			}
		}
	}
}
