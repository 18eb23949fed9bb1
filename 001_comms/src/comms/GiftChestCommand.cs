namespace comms
{
	using System;
	using System.Collections;
	using com.torvinex.wolf.commands;
	using com.torvinex.wolf.config;
	using UnityEngine;

	/// <summary>
	/// Gifts a shop chest to an alliance member with a message, paid with the cost from the
	/// profile's balance: the cost is spent when the request goes out, and the gift is sent at once.
	/// </summary>
	public class GiftChestCommand : WolfServiceCommand
	{
		private ShopChestItem chest;
		private Resource cost;
		private AllianceMember recipient;
		private string message;
		private string timeLimitedChestId;
		private bool answered;
		private bool done;

		/// <summary>
		/// Runs on the Session until the server has answered, then calls onComplete; a batch that
		/// got no answer ends it without the call.
		/// </summary>
		public static Coroutine StartCoroutine(ShopChestItem chest, Resource cost, AllianceMember recipient, string message, string timeLimitedChestId, Action onComplete)
		{
			var command = new GiftChestCommand() { chest = chest, cost = cost, recipient = recipient, message = message, timeLimitedChestId = timeLimitedChestId };
			return Session.Instance.StartCoroutine(command.Run(onComplete));
		}

		private IEnumerator Run(Action onComplete)
		{
			Session.Instance.Network.Enqueue(this);
			Session.Instance.Network.FlushASAP();
			while (!done)
			{
				yield return null;
			}
			if (answered && onComplete != null)
			{
				onComplete();
			}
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

		private void Spend()
		{
			Session.Instance.Profile.Resources.Spend(cost.type, cost.amount);
		}

		internal override void HandleResponse(WolfServiceResp resp)
		{
			answered = done = true;
		}

		internal override void HandleMocked()
		{
			Spend();
			answered = done = true;
		}

		internal override void HandleOffline()
		{
			done = true;
		}
	}
}
