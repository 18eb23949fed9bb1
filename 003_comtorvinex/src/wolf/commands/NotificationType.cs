/*
 * Lists notification kinds with implicit values, from Unknown at 0 up to 27. Reordering or
 * inserting a member shifts the number of every later member.
 */
namespace com.torvinex.wolf.commands
{
	[System.Serializable]
	public enum NotificationType
	{
		Unknown,
        BattleResult,
        Chat,
        Reward,
        AllianceMembership,
        ProjectStatus,
        ProjectDonation,
        WarProgressUpdate,
        ContestStageChange,
        WarProgress,
        AllianceInfoUpdated,
        ContestParticipantUpdate,
        AllianceLeagueChange,
        EliteChange,
        TroopDonationRequest,
        TroopDonation,
        SystemMessage,
        ShieldChanged,
        PointsEventChanged,
        TimelineBundlesChange,
        StatChange,
        InventoryChange,
        AllianceGift,
        /// <summary>
        /// Because numbering is implicit, Unused23 through Unused27 take the values 23 to 27,
        /// matching their names.
        /// </summary>
        Unused23,
        Unused24,
        Unused25,
        Unused26,
        Unused27
	}
}
