namespace com.torvinex.wolf.model
{
	using raksha;

	/// <summary>
	/// An alliance as the server sends it. The files in the build read none of its fields yet, so every key is skipped.
	/// </summary>
	public class AllianceTO : ProtoItem
	{
		public AllianceTO() : base()
		{
		}
	}
}
