/*
 * Holds an optional replacement building id (key 1) and a list of replacement troop ids (key 2),
 * and resolves them to BuildingTemplate and TroopTemplate through GameConfig.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Changes what a technique's cast spawns.
	/// </summary>
	public class CastModifier : RakshaItem
	{
		[DefaultValue("")]
		public string overrideSpawnBuilding_id = string.Empty;

		[JsonIgnore]
		public BuildingTemplate overrideSpawnBuilding
		{
			get
			{
				// The building is cached and fetched again only when _IsPropertyDirty returns true
				// for the cache and overrideSpawnBuilding_id.
				if (_IsPropertyDirty(_overrideSpawnBuilding, overrideSpawnBuilding_id))
				{
					_overrideSpawnBuilding = GetDb<GameConfig>().GetBuildingById(overrideSpawnBuilding_id);
				}
				return _overrideSpawnBuilding;
			}
		}
		private BuildingTemplate _overrideSpawnBuilding = null;

		public string[] overrideSpawnTroops_id = new string[0];

		[JsonIgnore]
		public TroopTemplate[] overrideSpawnTroops
		{
			// The troop list has no cache and is looked up from the ids on every read.
			get { return GetDb<GameConfig>().GetTroopsList(overrideSpawnTroops_id); }
		}

		public CastModifier()
		{
		}

		public CastModifier(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					overrideSpawnBuilding_id = _input.ReadString();
					break;
				case 2:
					overrideSpawnTroops_id = _input.ReadStrings();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(overrideSpawnBuilding_id))
			{
				_output.Write(1, overrideSpawnBuilding_id);
			}
			// The list is written whenever it is not null, even when it is empty.
			if (overrideSpawnTroops_id != null)
			{
				_output.Write(2, overrideSpawnTroops_id);
			}
		}
	}
}
