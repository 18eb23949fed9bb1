namespace comms
{
	using System;
	using System.Collections;
	using com.torvinex.wolf.commands;
	using com.torvinex.wolf.config;

	/// <summary>
	/// A shop chest paid with the cost from the profile's balance: the cost is spent when the
	/// request goes out (or when mocked comms handle it), and the request is sent at once.
	/// </summary>
	public abstract class ChestCommand : WolfServiceCommand
	{
		protected ShopChestItem chest;
		protected Resource cost;
		protected string timeLimitedChestId;
		private bool answered;
		private bool done;

		/// <summary>
		/// Runs until the server has answered, then calls onComplete (if any); a batch that got no
		/// answer ends it without the call.
		/// </summary>
		protected IEnumerator Run(Action onComplete)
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

		protected void Spend()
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
