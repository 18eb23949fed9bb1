namespace com.torvinex.wolf.commands
{
	using raksha;

	/// <summary>
	/// The notification handshakes of a batch request. The files in the build read none of its fields yet, so every key is skipped.
	/// </summary>
	public class NotificationHandshakesTO : ProtoItem
	{
		public NotificationHandshakesTO() : base()
		{
		}
	}
}
