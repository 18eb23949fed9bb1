namespace com.torvinex.wolf.model
{
	using raksha;

	/// <summary>
	/// The layout of a village, as kept with a replay. The files in the build read none of its fields yet, so every key is skipped.
	/// </summary>
	public class VillageLayout : ProtoItem
	{
		public VillageLayout() : base()
		{
		}
	}
}
