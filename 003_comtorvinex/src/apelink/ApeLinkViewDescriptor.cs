using System;

namespace com.torvinex.apelink {
	/// <summary>
	/// A view of the ApeLink front end: its id (the command it belongs to) and the script that
	/// draws it.
	/// </summary>
	[Serializable]
	public class ApeLinkViewDescriptor {

		public string id;
		public string data;

	}

}
