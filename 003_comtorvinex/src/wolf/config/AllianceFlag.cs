using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// An alliance's flag. Nothing reads its fields, so every key is skipped.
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
