namespace com.torvinex.wolf.liveconfig
{
	using raksha;

	/// <summary>
	/// The live config a batch response may carry. The files in the build read none of its fields
	/// yet, so every key is skipped.
	/// </summary>
	public class LiveConfig : RakshaItem
	{
		public LiveConfig()
		{
		}

		public LiveConfig(RakshaRoot root) : base(root)
		{
		}
	}
}
