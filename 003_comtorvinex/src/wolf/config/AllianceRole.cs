/*
 * Holds a role's id and icon id as keys 1 and 2, leaves out empty strings, and resolves the icon
 * to a UnityAsset when it is asked for.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// An alliance role, looked up by id, with its icon. Fields at their defaults are left out.
	/// </summary>
	public class AllianceRole : RakshaItem
	{
		[DefaultValue("")]
		public string id = string.Empty;

		[DefaultValue("")]
		public string icon_id = string.Empty;

		[JsonIgnore]
		public UnityAsset icon
		{
			get
			{
				// The icon is fetched from GameConfig only when _IsPropertyDirty returns true for
				// the cached asset and icon_id; otherwise the earlier result is reused.
				if (_IsPropertyDirty(_icon, icon_id))
				{
					_icon = GetDb<GameConfig>().GetUnityAssetById(icon_id);
				}
				return _icon;
			}
		}
		private UnityAsset _icon = null;

		public AllianceRole()
		{
		}

		public AllianceRole(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					id = _input.ReadString();
					break;
				case 2:
					icon_id = _input.ReadString();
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
			if (!string.IsNullOrEmpty(icon_id))
			{
				_output.Write(2, icon_id);
			}
		}
	}
}
