/*
 * Selects troops by class id and an optional level range. The troopClass getter resolves the id
 * through GameConfig, while troopLevel is a nested IntRange object read and written under key 2.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	public class TroopSelector : RakshaItem
	{
		public TroopSelector()
		{
		}

		public TroopSelector(RakshaRoot root) : base(root)
		{
		}

		/// <summary>
		/// Calls GetTroopClassById only when _IsPropertyDirty reports true for the cached class and
		/// troopClass_id; otherwise it returns the cache.
		/// </summary>
		[JsonIgnore]
		public TroopClass troopClass
		{
			get
			{
				if ( _IsPropertyDirty(_troopClass, troopClass_id) )
				{
					_troopClass = GetDb<GameConfig>().GetTroopClassById(troopClass_id);
				}
				return _troopClass;
			}
		}
		private TroopClass _troopClass = null;
		[DefaultValue("")]
		public string troopClass_id = string.Empty;
		[DefaultValue(null)]
		public IntRange troopLevel = null;



	#region PROTOBUF
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch ( _key )
			{
				case 1:
				{
					troopClass_id = _input.ReadString();
					return;
				}
				case 2:
				{
					troopLevel = _input.ReadObject(typeof(IntRange)) as IntRange;
					return;
				}
				default:
				{
					_input.Skip();
					return;
				}
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(troopClass_id))
			{
				_output.Write(1, troopClass_id);
			}
			// A null range is left out, so a reader with no key 2 keeps troopLevel null.
			if ( troopLevel != null )
			{
				_output.Write(2, troopLevel);
			}
		}
	#endregion
	}
}
