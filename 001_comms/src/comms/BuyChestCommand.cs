namespace comms
{
	using System.Collections;
	using com.torvinex.wolf.commands;
	using com.torvinex.wolf.config;
	using UnityEngine;

	/// <summary>
	/// Buys a shop chest for the player, paid with the cost from the profile's balance: the cost is
	/// spent when the request goes out, and the purchase is sent at once.
	/// </summary>
	public class BuyChestCommand : WolfServiceCommand
	{
		private ShopChestItem chest;
		private Resource cost;
		private string itemId;
		private string timeLimitedChestId;
		private bool done;

		/// <summary>
		/// Runs on the Session until the server has answered (or the batch got no answer).
		/// </summary>
		public static Coroutine StartCoroutine(ShopChestItem chest, Resource cost, string itemId, string timeLimitedChestId)
		{
			var command = new BuyChestCommand() { chest = chest, cost = cost, itemId = itemId, timeLimitedChestId = timeLimitedChestId };
			return Session.Instance.StartCoroutine(command.Run());
		}

		private IEnumerator Run()
		{
			Session.Instance.Network.Enqueue(this);
			Session.Instance.Network.FlushASAP();
			while (!done)
			{
				yield return null;
			}
		}

		protected override void Execute(WolfServiceReq req)
		{
			req.type = ReqRepType.BuyChest;
			req.buyChest = new ReqBuyChest()
			{
				shopChestId = chest.id,
				costs = new[] { cost },
				buyAtTime = ServerTime.Instance.GetCurrentTime().DateTimeToUnixMSTimestamp(),
				itemId = itemId,
				timeLimitedChestId = timeLimitedChestId
			};
			Spend();
		}

		private void Spend()
		{
			Session.Instance.Profile.Resources.Spend(cost.type, cost.amount);
		}

		internal override void HandleResponse(WolfServiceResp resp)
		{
			done = true;
		}

		internal override void HandleMocked()
		{
			Spend();
			done = true;
		}

		internal override void HandleOffline()
		{
			done = true;
		}
	}
}
