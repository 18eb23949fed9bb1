using System;

namespace com.torvinex.apelink {
	/// <summary>
	/// One input of a command: the name of the request parameter and the type of its value.
	/// </summary>
	[Serializable]
	public class ApeLinkCommandParameter {

		public string name;
		public string type;

	}

}
