using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A key with an asset (a troop's deploy sounds). The files in the build read none of its fields
	/// yet, so every key is skipped.
	/// </summary>
	public class StringKeyUnityAssetValuePair : RakshaItem
	{
		public StringKeyUnityAssetValuePair()
		{
		}

		public StringKeyUnityAssetValuePair(RakshaRoot root) : base(root)
		{
		}
	}
}
