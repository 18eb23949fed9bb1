/*
 * Declares a module that hands its commands to the supplied registration callback when loaded, and
 * exposes its views.
 */
using System;
using System.Collections.Generic;

namespace com.torvinex.apelink {

	public interface IApeLinkModule {

		void Load (Action<IApeLinkCommand> registerCommand);
		IEnumerable<ApeLinkViewDescriptor> GetViews();

	}

}
