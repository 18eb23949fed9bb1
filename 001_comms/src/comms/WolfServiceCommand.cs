namespace comms
{
	using com.torvinex.wolf.commands;

	/// <summary>
	/// One request to the game server. The network runs Execute once, when the batch holding it is
	/// sent, and hands the answer to HandleResponse; mocked comms call HandleMocked instead, and a
	/// batch that gets no answer calls HandleOffline.
	/// </summary>
	public abstract class WolfServiceCommand
	{
		protected abstract void Execute(WolfServiceReq req);

		internal WolfServiceReq CreateRequest()
		{
			var req = new WolfServiceReq();
			Execute(req);
			return req;
		}

		internal virtual void HandleResponse(WolfServiceResp resp)
		{
		}

		internal virtual void HandleMocked()
		{
		}

		internal virtual void HandleOffline()
		{
		}
	}
}
