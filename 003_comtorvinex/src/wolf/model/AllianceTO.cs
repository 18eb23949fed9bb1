namespace com.torvinex.wolf.model
{
	using raksha;

	/// <summary>
	/// An alliance as the server sends it. Nothing reads its fields, so every key is skipped.
	/// </summary>
	public class AllianceTO : ProtoItem
	{
		public AllianceTO() : base()
		{
		}
	}
}
