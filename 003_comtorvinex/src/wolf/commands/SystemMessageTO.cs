namespace com.torvinex.wolf.commands
{
	using raksha;

	/// <summary>
	/// A message from the system. The files in the build read none of its fields yet, so every key is skipped.
	/// </summary>
	public class SystemMessageTO : ProtoItem
	{
		public SystemMessageTO() : base()
		{
		}
	}
}
