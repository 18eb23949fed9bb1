/*
 * Purchase outcomes numbered implicitly. UNUSED_3 is actually 4, and UNUSED_5 is 6.
 */
namespace com.torvinex.wolf.commands
{
	[System.Serializable]
	public enum PurchaseResult
	{
		ACCEPTED,
		REJECTED,
		EMPTY_PURCHASE,
		ALREADY_REDEEMED,
		UNUSED_3,
		UNUSED_4,
		UNUSED_5
	}
}
