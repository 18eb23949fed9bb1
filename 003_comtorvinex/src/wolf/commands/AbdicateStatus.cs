/*
 * Lists abdication outcomes numbered implicitly from 0, so inserting a member shifts every later
 * value.
 */
namespace com.torvinex.wolf.commands
{
	[System.Serializable]
	public enum AbdicateStatus
	{
		UnknownAbdicateStatus,
		OkAbdicateStatus,
		PlayerNotKing,
		BrokenOldKingMembership,
		NewKingNotAMember,
		NewKingNotFound,
		OutOfDate
	}
}
