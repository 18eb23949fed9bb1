/*
 * Encodes and decodes one service request: the request type plus whichever of eleven optional
 * request parts, keys 2 to 12, are present. ReadKey fills one field per key and reads each nested
 * part through ReadObject with its concrete type. Write sends the type first and then each
 * non-null part in ascending key order.
 */
namespace com.torvinex.wolf.commands
{
	using System.ComponentModel;
	using raksha;

	/// <summary>
	/// One request of a BatchReq: its type (key 1, always written, as an unsigned number) and the
	/// request part the command set; parts left null are left out.
	/// </summary>
	public class WolfServiceReq : ProtoItem
	{
		/// <summary>
		/// It has no DefaultValue and Write does not check it, so the type is sent even when it is
		/// the enum's zero value.
		/// </summary>
		public ReqRepType type;

		[DefaultValue(null)]
		public ReqGetCMS reqGetCMS;

		[DefaultValue(null)]
		public ReqRefreshSquadSlotUnlocks refreshSquadSlotUnlocks;

		[DefaultValue(null)]
		public ReqUpdateKochavaAttribution updateKochavaAttribution;

		[DefaultValue(null)]
		public ReqUpdateRoosters updateRoosters;

		[DefaultValue(null)]
		public ReqUpdateSwitches updateSwitches;

		[DefaultValue(null)]
		public ReqUpgradeTechnique upgradeTechnique;

		[DefaultValue(null)]
		public ReqUpgradeTroop upgradeTroop;

		[DefaultValue(null)]
		public ReqUnlockCombiner unlockCombiner;

		[DefaultValue(null)]
		public ReqBuyChest buyChest;

		[DefaultValue(null)]
		public ReqGiftChest giftChest;

		[DefaultValue(null)]
		public ReqSetPersonalFlag setPersonalFlag;

		public WolfServiceReq() : base()
		{
		}

		/// <summary>
		/// Nothing here limits a message to one part: each key present sets its own field, and a
		/// repeated key replaces the part read earlier.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					// The wire value is read unsigned and cast straight to ReqRepType, so a number
					// with no named member still becomes that enum value.
					type = (ReqRepType) _input.ReadUint();
					break;
				case 2:
					reqGetCMS = (ReqGetCMS) _input.ReadObject(typeof(ReqGetCMS));
					break;
				case 3:
					refreshSquadSlotUnlocks = (ReqRefreshSquadSlotUnlocks) _input.ReadObject(typeof(ReqRefreshSquadSlotUnlocks));
					break;
				case 4:
					updateKochavaAttribution = (ReqUpdateKochavaAttribution) _input.ReadObject(typeof(ReqUpdateKochavaAttribution));
					break;
				case 5:
					updateRoosters = (ReqUpdateRoosters) _input.ReadObject(typeof(ReqUpdateRoosters));
					break;
				case 6:
					updateSwitches = (ReqUpdateSwitches) _input.ReadObject(typeof(ReqUpdateSwitches));
					break;
				case 7:
					upgradeTechnique = (ReqUpgradeTechnique) _input.ReadObject(typeof(ReqUpgradeTechnique));
					break;
				case 8:
					upgradeTroop = (ReqUpgradeTroop) _input.ReadObject(typeof(ReqUpgradeTroop));
					break;
				case 9:
					unlockCombiner = (ReqUnlockCombiner) _input.ReadObject(typeof(ReqUnlockCombiner));
					break;
				case 10:
					buyChest = (ReqBuyChest) _input.ReadObject(typeof(ReqBuyChest));
					break;
				case 11:
					giftChest = (ReqGiftChest) _input.ReadObject(typeof(ReqGiftChest));
					break;
				case 12:
					setPersonalFlag = (ReqSetPersonalFlag) _input.ReadObject(typeof(ReqSetPersonalFlag));
					break;
				default:
					// Unknown keys are skipped, so a message with parts beyond key 12 still has
					// its known fields read.
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// The cast to uint selects the unsigned overload, which matches ReadUint in ReadKey.
			_output.Write(1, (uint) type);
			// Each part is written only when it is set, and a part whose key is absent stays null
			// when read back.
			if (reqGetCMS != null)
			{
				_output.Write(2, reqGetCMS);
			}
			if (refreshSquadSlotUnlocks != null)
			{
				_output.Write(3, refreshSquadSlotUnlocks);
			}
			if (updateKochavaAttribution != null)
			{
				_output.Write(4, updateKochavaAttribution);
			}
			if (updateRoosters != null)
			{
				_output.Write(5, updateRoosters);
			}
			if (updateSwitches != null)
			{
				_output.Write(6, updateSwitches);
			}
			if (upgradeTechnique != null)
			{
				_output.Write(7, upgradeTechnique);
			}
			if (upgradeTroop != null)
			{
				_output.Write(8, upgradeTroop);
			}
			if (unlockCombiner != null)
			{
				_output.Write(9, unlockCombiner);
			}
			if (buyChest != null)
			{
				_output.Write(10, buyChest);
			}
			if (giftChest != null)
			{
				_output.Write(11, giftChest);
			}
			if (setPersonalFlag != null)
			{
				_output.Write(12, setPersonalFlag);
			}
		}
	}
}
