namespace comms
{
	using com.torvinex.wolf.commands;
	using com.torvinex.wolf.config;

	/// <summary>
	/// Sets the player's personal flag (the avatar), on the profile when the request goes out.
	/// </summary>
	public class SetPersonalFlagCommand : WolfServiceCommand
	{
		private PersonalFlag flag;

		public static void CreateAndEnqueue(PersonalFlag flag)
		{
			Session.Instance.Network.Enqueue(new SetPersonalFlagCommand() { flag = flag });
		}

		protected override void Execute(WolfServiceReq req)
		{
			req.type = ReqRepType.SetPersonalFlag;
			req.setPersonalFlag = new ReqSetPersonalFlag() { flag = flag };
			HandleMocked();
		}

		internal override void HandleMocked()
		{
			Session.Instance.Profile.Info.Flag = flag;
		}
	}
}
