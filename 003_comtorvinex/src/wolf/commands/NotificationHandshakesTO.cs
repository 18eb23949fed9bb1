namespace com.torvinex.wolf.commands
{
	using raksha;

	/// <summary>
	/// The notification handshakes of a batch request. Nothing reads its fields, so every key is skipped.
	/// </summary>
	public class NotificationHandshakesTO : ProtoItem
	{
		public NotificationHandshakesTO() : base()
		{
		}
	}
}
