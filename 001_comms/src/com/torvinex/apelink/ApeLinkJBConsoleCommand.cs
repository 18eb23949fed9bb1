/*
 * Wraps a menu callback as an ApeLink command with no input or output, whose id is fixed at
 * construction and whose Execute runs the callback.
 */
using System;

namespace com.torvinex.apelink
{
	public class ApeLinkJBConsoleCommand : ApeLinkCommandNoInputOutput
	{
		private string id;
		private Action callback;

		public ApeLinkJBConsoleCommand(string id, Action callback)
		{
			this.id = id;
			this.callback = callback;
		}

		public override string GetID()
		{
			return id;
		}

		protected override void Execute()
		{
			callback();
		}
	}
}
