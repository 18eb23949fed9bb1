/*
 * Lists report reasons from 0; ReportReasonUnknown is also the default value.
 */
namespace com.torvinex.wolf.commands
{

	[System.Serializable]
	public enum ReportReason
	{
		ReportReasonUnknown,
        OffensiveChat,
        OffensivePlayerName,
        OffensiveAllianceName
	}

}
