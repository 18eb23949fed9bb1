using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// An alliance's flag. The files in the build read none of its fields yet, so every key is skipped.
	/// </summary>
	public class AllianceFlag : RakshaItem
	{
		public AllianceFlag()
		{
		}

		public AllianceFlag(RakshaRoot root) : base(root)
		{
		}
	}
}
