/*
 * A serializable value type carrying one flag, RawOutput, which a command returns from
 * GetDescriptor; it defaults to false.
 */
using System;

namespace com.torvinex.apelink {
	[Serializable]
	public struct ApeLinkCommandDescriptor {

		public bool RawOutput;

	}

}
