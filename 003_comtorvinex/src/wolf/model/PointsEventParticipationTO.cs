namespace com.torvinex.wolf.model
{
	using raksha;

	/// <summary>
	/// A player's part in a points event. Nothing reads its fields, so every key is skipped.
	/// </summary>
	public class PointsEventParticipationTO : ProtoItem
	{
		public PointsEventParticipationTO() : base()
		{
		}
	}
}
