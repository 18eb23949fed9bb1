using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A reward. Each subclass writes the base fields, then its own fields in one nested block
	/// under its subtype key; ReadAndCreate picks the subclass from that key.
	/// </summary>
	public class BaseReward : RakshaItem, DerivedRakshaItem
	{
		public BaseReward()
		{
		}

		public BaseReward(RakshaRoot root) : base(root)
		{
		}

		/// <summary>
		/// Reads the record that comes next (a field's value or an array element) as the subclass
		/// whose subtype key it holds, or as a plain BaseReward when it holds none.
		/// </summary>
		public static BaseReward ReadAndCreate(ProtoInput _input)
		{
			ProtoInput.CheckpointItem checkpoint = _input.StartCheckPoint();
			BaseReward result = null;
			while (result == null)
			{
				int key = _input.ReadFieldHeader();
				if (key == 0)
				{
					break;
				}
				switch (key)
				{
					case 5: result = new CurrencyReward(); break;
					case 6: result = new BattleBoosterReward(); break;
					case 8: result = new AllianceRoleReward(); break;
					case 9: result = new LeagueLevelReward(); break;
					case 10: result = new ChestReward(); break;
					case 12: result = new PlayerNameChangeReward(); break;
					case 14: result = new BuildingReward(); break;
					case 16: result = new SwitchReward(); break;
					case 17: result = new TroopSparkReward(); break;
					case 18: result = new PlayerXPReward(); break;
					case 19: result = new RefillStonesReward(); break;
					case 20: result = new AdminTroopXpReward(); break;
					case 21: result = new TroopUnlockReward(); break;
					case 22: result = new AllianceLeagueLevelReward(); break;
					case 23: result = new AllianceLeagueProgressReward(); break;
					default: _input.Skip(); break;
				}
			}
			if (result == null)
			{
				result = new BaseReward();
			}
			_input.RestoreCheckpoint(checkpoint);
			_input.ReadObject(result);
			return result;
		}
	}
}
