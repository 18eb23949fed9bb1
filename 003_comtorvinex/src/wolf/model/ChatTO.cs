namespace com.torvinex.wolf.model
{
	using raksha;

	/// <summary>
	/// A chat message. Nothing reads its fields, so every key is
	/// skipped; they name its Scope.
	/// </summary>
	public class ChatTO : ProtoItem
	{
		/// <summary>
		/// Which chat a message belongs to; travels as an unsigned number.
		/// </summary>
		public enum Scope
		{
			Unknown = 0,
		}

		public ChatTO() : base()
		{
		}
	}
}
