namespace comms
{
	using System.Collections.Generic;
	using System.Linq;
	using com.torvinex.network;
	using com.torvinex.network.proto;
	using com.torvinex.wolf.commands;
	using raksha;
	using UnityEngine;

	/// <summary>
	/// Session's network: queues commands and sends them as one BatchReq every FLUSH_INTERVAL
	/// seconds, or on the next frame after FlushASAP. One batch is in flight at a time; each
	/// response of its BatchResp goes to the command at the same place.
	/// </summary>
	public class WolfServiceNetwork : INetworkResponseListener
	{
		public const float FLUSH_INTERVAL = 5f;

		private readonly NetworkConnection connection;
		private List<WolfServiceCommand> queued = new List<WolfServiceCommand>();
		private List<WolfServiceCommand> inFlight;
		private bool flushASAP;
		private float lastFlushTime;
		private int batchId;

		public WolfServiceNetwork(NetworkConfiguration config)
		{
			connection = new NetworkConnection(config);
		}

		public int TimeoutMilliseconds { get { return 30000; } }

		public void Enqueue(WolfServiceCommand command)
		{
			queued.Add(command);
		}

		public void FlushASAP()
		{
			flushASAP = true;
		}

		/// <summary>
		/// Called once a frame by the Session.
		/// </summary>
		public void Update()
		{
			connection.Update();
			if (inFlight == null && queued.Count > 0 && (flushASAP || Time.time - lastFlushTime >= FLUSH_INTERVAL))
			{
				Flush();
			}
		}

		private void Flush()
		{
			flushASAP = false;
			lastFlushTime = Time.time;
			var commands = queued;
			queued = new List<WolfServiceCommand>();
			if (DeviceSettings.MockedComms)
			{
				commands.ForEach(c => c.HandleMocked());
				return;
			}
			var batch = new BatchReq()
			{
				id = ++batchId,
				timestamp = ServerTime.Instance.GetCurrentTimestamp(),
				deviceUUID = SystemInfo.deviceUniqueIdentifier,
				requests = commands.Select(c => c.CreateRequest()).ToArray()
			};
			inFlight = commands;
			connection.Send(batch.ToBytes(), this);
		}

		public void OnNetworkResponse(NetworkResponse response)
		{
			var commands = inFlight;
			inFlight = null;
			if (response.status != GatewayStatus.GW_OK)
			{
				commands.ForEach(c => c.HandleOffline());
				return;
			}
			var batch = ProtoItem.FromBytes<BatchResp>(response.data);
			if (batch.serverTime != 0)
			{
				ServerTime.Instance.SetServerTime(batch.serverTime);
			}
			for (int i = 0; i < commands.Count; i++)
			{
				commands[i].HandleResponse(i < batch.responses.Length ? batch.responses[i] : new WolfServiceResp());
			}
		}
	}
}
