using System;
using System.Collections.Generic;

namespace com.torvinex.apelink {
	/// <summary>
	/// A command that takes no input and has no output: it answers once it has run, with null.
	/// </summary>
	public abstract class ApeLinkCommandNoInputOutput : IApeLinkCommand {

		public abstract string GetID ();

		protected abstract void Execute ();

		public void Run (IDictionary<string, string> parameters, Action<object> onResponse) {
			Execute();
			onResponse(null);
		}

		public IEnumerable<ApeLinkCommandParameter> GetParameters () {
			return new ApeLinkCommandParameter[0];
		}

		public virtual ApeLinkCommandDescriptor GetDescriptor () {
			return new ApeLinkCommandDescriptor();
		}

	}

}
