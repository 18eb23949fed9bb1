namespace com.torvinex.wolf.model
{
	using raksha;

	/// <summary>
	/// Progress of a war contest. Nothing reads its fields, so every key is skipped.
	/// </summary>
	public class WarProgressTO : ProtoItem
	{
		public WarProgressTO() : base()
		{
		}
	}
}
