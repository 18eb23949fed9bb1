/*
 * Describes a chest with six string fields under keys 1 to 6, each left out when empty. Three of
 * them are ids that getters resolve through GameConfig: two images through GetScalingSpriteById
 * and the faction through GetFactionConfigById. Each resolved value is kept in its own private
 * cache and refreshed only when _IsPropertyDirty reports it stale for its id.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A chest, looked up by id: its name, description, images and faction. Fields at their
	/// defaults are left out.
	/// </summary>
	public class ClientChestTemplate : RakshaItem
	{
		[DefaultValue("")]
		public string id = string.Empty;

		[DefaultValue("")]
		public string name = string.Empty;

		[DefaultValue("")]
		public string description = string.Empty;

		[DefaultValue("")]
		public string uiImage_id = string.Empty;

		[JsonIgnore]
		public ScalingSprite uiImage
		{
			get
			{
				// Each getter checks only its own cache against its own id, so changing one id
				// never refreshes the other two lookups.
				if (_IsPropertyDirty(_uiImage, uiImage_id))
				{
					_uiImage = GetDb<GameConfig>().GetScalingSpriteById(uiImage_id);
				}
				return _uiImage;
			}
		}
		private ScalingSprite _uiImage = null;

		/// <summary>
		/// A second image id with the same lookup and caching as uiImage; this class does not
		/// decide which of the two a caller shows.
		/// </summary>
		[DefaultValue("")]
		public string uiImageIfAltFaction_id = string.Empty;

		[JsonIgnore]
		public ScalingSprite uiImageIfAltFaction
		{
			get
			{
				if (_IsPropertyDirty(_uiImageIfAltFaction, uiImageIfAltFaction_id))
				{
					_uiImageIfAltFaction = GetDb<GameConfig>().GetScalingSpriteById(uiImageIfAltFaction_id);
				}
				return _uiImageIfAltFaction;
			}
		}
		private ScalingSprite _uiImageIfAltFaction = null;

		[DefaultValue("")]
		public string faction_id = string.Empty;

		[JsonIgnore]
		public FactionConfig faction
		{
			get
			{
				if (_IsPropertyDirty(_faction, faction_id))
				{
					_faction = GetDb<GameConfig>().GetFactionConfigById(faction_id);
				}
				return _faction;
			}
		}
		private FactionConfig _faction = null;

		public ClientChestTemplate()
		{
		}

		public ClientChestTemplate(RakshaRoot root) : base(root)
		{
		}

		/// <summary>
		/// Only the keys present are filled and the rest are skipped, so an absent key leaves its
		/// field at string.Empty, the same value Write leaves out.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					id = _input.ReadString();
					break;
				case 2:
					name = _input.ReadString();
					break;
				case 3:
					description = _input.ReadString();
					break;
				case 4:
					uiImage_id = _input.ReadString();
					break;
				case 5:
					uiImageIfAltFaction_id = _input.ReadString();
					break;
				case 6:
					faction_id = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(id))
			{
				_output.Write(1, id);
			}
			if (!string.IsNullOrEmpty(name))
			{
				_output.Write(2, name);
			}
			if (!string.IsNullOrEmpty(description))
			{
				_output.Write(3, description);
			}
			if (!string.IsNullOrEmpty(uiImage_id))
			{
				_output.Write(4, uiImage_id);
			}
			if (!string.IsNullOrEmpty(uiImageIfAltFaction_id))
			{
				_output.Write(5, uiImageIfAltFaction_id);
			}
			if (!string.IsNullOrEmpty(faction_id))
			{
				_output.Write(6, faction_id);
			}
		}
	}
}
