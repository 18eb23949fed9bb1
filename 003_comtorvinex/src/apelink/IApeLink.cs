using System.Collections.Generic;

namespace com.torvinex.apelink {
	/// <summary>
	/// Interface for the APE Link core.
	/// </summary>
	public interface IApeLink {
	
		// Methods
		
		/// <summary>
		/// Registers module.
		/// </summary>
		/// <param name="module">ApeLink module.</param>
		void RegisterModule (IApeLinkModule module);
		
		/// <summary>
		/// Returns an enumerable of all the views available. The index of an ApeLinkViewDescriptor object
		/// in the enumeration determines its viewIndex.
		/// </summary>
		IEnumerable<ApeLinkViewDescriptor> GetViews();
	
	}

}
