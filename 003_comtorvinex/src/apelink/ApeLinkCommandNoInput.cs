using System;
using System.Collections.Generic;

namespace com.torvinex.apelink {
	/// <summary>
	/// A command that takes no input and answers with an output.
	/// </summary>
	public abstract class ApeLinkCommandNoInput<TOutput> : IApeLinkCommand {

		public abstract string GetID ();

		protected abstract void Execute (Action<TOutput> onResponse);

		public void Run (IDictionary<string, string> parameters, Action<object> onResponse) {
			Execute(output => onResponse(output));
		}

		public IEnumerable<ApeLinkCommandParameter> GetParameters () {
			return new ApeLinkCommandParameter[0];
		}

		public virtual ApeLinkCommandDescriptor GetDescriptor () {
			return new ApeLinkCommandDescriptor();
		}

	}

}
