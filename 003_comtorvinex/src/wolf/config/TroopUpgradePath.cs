using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A troop upgrade path, looked up by id: the troop identity it upgrades and its stars. Fields
	/// at their defaults are left out.
	/// </summary>
	public class TroopUpgradePath : RakshaItem
	{
		[DefaultValue("")]
		public string id = string.Empty;

		[DefaultValue("")]
		public string troopIdentity_id = string.Empty;

		[DefaultValue(0)]
		public int stars;

		public TroopUpgradePath()
		{
		}

		public TroopUpgradePath(RakshaRoot root) : base(root)
		{
		}


		[JsonIgnore]
		public TroopIdentityTemplate troopIdentity
		{
			get
			{
				if (_IsPropertyDirty(_troopIdentity, troopIdentity_id))
				{
					_troopIdentity = GetDb<GameConfig>().GetTroopIdentityById(troopIdentity_id);
				}
				return _troopIdentity;
			}
		}
		private TroopIdentityTemplate _troopIdentity = null;

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					id = _input.ReadString();
					break;
				case 2:
					troopIdentity_id = _input.ReadString();
					break;
				case 3:
					stars = _input.ReadInt();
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
			if (!string.IsNullOrEmpty(troopIdentity_id))
			{
				_output.Write(2, troopIdentity_id);
			}
			if (stars != 0)
			{
				_output.Write(3, stars);
			}
		}
	}
}
