namespace com.torvinex.wolf.commands
{
	using raksha;

	/// <summary>
	/// A message from the system. Nothing reads its fields, so every key is skipped.
	/// </summary>
	public class SystemMessageTO : ProtoItem
	{
		public SystemMessageTO() : base()
		{
		}
	}
}
