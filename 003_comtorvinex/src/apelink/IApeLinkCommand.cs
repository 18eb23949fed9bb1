/*
 * Declares a command that identifies itself by ID, exposes its parameters and descriptor, and runs
 * with string parameters, reporting its result through a callback.
 */
using System;
using System.Collections.Generic;

namespace com.torvinex.apelink {

	public interface IApeLinkCommand {

		string GetID ();
		void Run (IDictionary<string, string> parameters, Action<object> onResponse);
		IEnumerable<ApeLinkCommandParameter> GetParameters();
		ApeLinkCommandDescriptor GetDescriptor();

	}

}
