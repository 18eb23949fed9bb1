namespace com.torvinex.wolf.model
{
	using raksha;

	/// <summary>
	/// A player's part in a points event. The files in the build read none of its fields yet, so every key is skipped.
	/// </summary>
	public class PointsEventParticipationTO : ProtoItem
	{
		public PointsEventParticipationTO() : base()
		{
		}
	}
}
