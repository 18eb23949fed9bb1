/*
 * Requests one CMS configuration of a given type and version from the server and passes the
 * server's CMS response to an optional callback. CreateAndEnqueue queues the command and asks the
 * network layer to flush promptly.
 */
namespace comms
{
	using com.torvinex.wolf.commands;
	using System;

	public class GetCMSCommand : WolfServiceCommand
	{
		public GetCMSCommand()
		{
		}

		public GetCMSCommand(ReqGetCMS.CMSType _cmsType, string _version, Action<RespGetCMS> _completeDelegate)
		{
			this.cmsType = _cmsType;
			this.version = _version;
			// A null callback keeps the default no-op delegate, so HandleResponse always has
			// something to call.
			if (_completeDelegate != null) {
				this.completeDelegate = _completeDelegate;
			}
		}

		// Use this method!
		public static void CreateAndEnqueue(ReqGetCMS.CMSType _cmsType, string _version, Action<RespGetCMS> _completeDelegate) {
			// The object initializer assigns the callback as passed, so a null here replaces the
			// no-op default; the null check in HandleResponse covers that case.
			var command = new GetCMSCommand() { 
				cmsType = _cmsType,
				version = _version,
				completeDelegate = _completeDelegate
			};
			Session.Instance.Network.Enqueue(command);
			Session.Instance.Network.FlushASAP();
		}
		
		protected override void Execute(WolfServiceReq req) 
		{
			req.type = ReqRepType.GetCMS;
			req.reqGetCMS = new ReqGetCMS() { 
				configType = cmsType,
				version = version
			};
		}
		
		internal override void HandleResponse(WolfServiceResp resp) 
		{
			// The base handling runs before the callback, so the callback sees any state it
			// updates.
			base.HandleResponse(resp);
			if (completeDelegate != null) {
				completeDelegate.Invoke(resp.respGetCMS);
			}
		}

		private ReqGetCMS.CMSType cmsType;
		private string version;
		private Action<RespGetCMS> completeDelegate = (RespGetCMS resp) => {};
		
	}	
}
