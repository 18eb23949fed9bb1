namespace comms
{
	using System;
	using com.torvinex.wolf.commands;
	using com.torvinex.wolf.config;
	using UnityEngine;

	/// <summary>
	/// Gifts a shop chest to an alliance member with a message.
	/// </summary>
	public class GiftChestCommand : ChestCommand
	{
		private AllianceMember recipient;
		private string message;

		/// <summary>
		/// Runs on the Session until the server has answered, then calls onComplete; a batch that
		/// got no answer ends it without the call.
		/// </summary>
		public static Coroutine StartCoroutine(ShopChestItem chest, Resource cost, AllianceMember recipient, string message, string timeLimitedChestId, Action onComplete)
		{
			var command = new GiftChestCommand() { chest = chest, cost = cost, recipient = recipient, message = message, timeLimitedChestId = timeLimitedChestId };
			return Session.Instance.StartCoroutine(command.Run(onComplete));
		}

		protected override void Execute(WolfServiceReq req)
		{
			req.type = ReqRepType.GiftChest;
			req.giftChest = new ReqGiftChest()
			{
				shopChestId = chest.id,
				costs = new[] { cost },
				recipientClide = recipient.Clide,
				message = message,
				timeLimitedChestId = timeLimitedChestId
			};
			Spend();
		}
	}
}
