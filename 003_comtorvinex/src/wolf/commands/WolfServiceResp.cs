namespace com.torvinex.wolf.commands
{
	using System.ComponentModel;
	using raksha;

	/// <summary>
	/// One response of a BatchResp: the response part answering its request, at the key of the
	/// request part in WolfServiceReq; parts left null are left out.
	/// </summary>
	public class WolfServiceResp : ProtoItem
	{
		[DefaultValue(null)]
		public RespGetCMS respGetCMS;

		[DefaultValue(null)]
		public RespRefreshSquadSlotUnlocks refreshSquadSlotUnlocks;

		public WolfServiceResp() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 2:
					respGetCMS = (RespGetCMS) _input.ReadObject(typeof(RespGetCMS));
					break;
				case 3:
					refreshSquadSlotUnlocks = (RespRefreshSquadSlotUnlocks) _input.ReadObject(typeof(RespRefreshSquadSlotUnlocks));
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (respGetCMS != null)
			{
				_output.Write(2, respGetCMS);
			}
			if (refreshSquadSlotUnlocks != null)
			{
				_output.Write(3, refreshSquadSlotUnlocks);
			}
		}
	}
}
