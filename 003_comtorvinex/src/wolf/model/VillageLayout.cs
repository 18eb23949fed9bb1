namespace com.torvinex.wolf.model
{
	using raksha;

	/// <summary>
	/// The layout of a village, as kept with a replay. Nothing reads its fields, so every key is skipped.
	/// </summary>
	public class VillageLayout : ProtoItem
	{
		public VillageLayout() : base()
		{
		}
	}
}
