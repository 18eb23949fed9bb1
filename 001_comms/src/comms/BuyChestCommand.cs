namespace comms
{
	using com.torvinex.wolf.commands;
	using com.torvinex.wolf.config;
	using UnityEngine;

	/// <summary>
	/// Buys a shop chest for the player.
	/// </summary>
	public class BuyChestCommand : ChestCommand
	{
		private string itemId;

		/// <summary>
		/// Runs on the Session until the server has answered (or the batch got no answer).
		/// </summary>
		public static Coroutine StartCoroutine(ShopChestItem chest, Resource cost, string itemId, string timeLimitedChestId)
		{
			var command = new BuyChestCommand() { chest = chest, cost = cost, itemId = itemId, timeLimitedChestId = timeLimitedChestId };
			return Session.Instance.StartCoroutine(command.Run(null));
		}

		protected override void Execute(WolfServiceReq req)
		{
			req.type = ReqRepType.BuyChest;
			req.buyChest = new ReqBuyChest()
			{
				shopChestId = chest.id,
				costs = new[] { cost },
				buyAtTime = ServerTime.Instance.GetCurrentTimestamp(),
				itemId = itemId,
				timeLimitedChestId = timeLimitedChestId
			};
			Spend();
		}
	}
}
