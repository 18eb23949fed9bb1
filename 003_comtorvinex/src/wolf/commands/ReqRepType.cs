/*
 * Lists request/response command codes. Explicit values pin numbers after gaps, and each member
 * without one takes the previous value plus one.
 */
using System;
 
 namespace com.torvinex.wolf.commands {
	/// <summary>
	/// Received request commands enumeration.
	/// </summary>
	[System.Serializable]
	public enum ReqRepType {
		UnknownReqRepType,
		Batch,
		Sync,
		FindPlayerToAttack,
		GetCMS,
		EditVillage,
		/// <summary>
		/// SaveBattle is pinned at 7, leaving 6 unassigned. The next pin puts BuyBuilding at 9 and
		/// UpgradeBuilding at 10.
		/// </summary>
		SaveBattle = 7,
		BuyBuilding = 9,
		UpgradeBuilding,
		FinishBuilding,
		/// <summary>
		/// PayToSkipBuilding at 14 restarts the counting, so Poll lands on 19.
		/// </summary>
		PayToSkipBuilding = 14,
		BuyResource,
		HarvestResource,
		SendChat,
		GetChat,
		Poll,
		HarvestStones = 22,
		ReconcileAttacks = 24,
		ClaimReward = 26,
		CreateAlliance,
		LeaveAlliance = 29,
		GetAllianceMembers,
		FindAlliance,
		ChangeRole = 33,
		KickMember,
		ContributeToAllianceProject = 36,
		GetAllianceProjects,
		StartContest,
		NudgeContest,
		GetWarProgress,
		AttackContestNode,
		ClaimChest = 44,
		LeaderboardDashboard,
		Replay,
		Leaderboard,
		SetPersonalFlag,
		SetAllianceFlag,
		VisitPlayer,
		GetAllianceContestHistory,
		NameVillage,
		PayToSkipContest,
		/// <summary>
		/// OnlineStatus at 55 leaves 54 free; this run ends with ApproveMembership at 61.
		/// </summary>
		OnlineStatus = 55,
		CompleteQuest,
		RegisterDevice,
		UpdateAllianceSettings,
		RequestMembership,
		ClaimMembership,
		ApproveMembership,
		/// <summary>
		/// BuyChest at 67 skips 62 to 66.
		/// </summary>
		BuyChest = 67,
		PayForBattle,
		CancelWaitingContest,
		ChargeBuilding,
		SetAllianceName,
		ReconcileEliteStage,
		ChangeBuilding,
		StartPurchase = 75,
		ConsumePurchase,
		FreeTopup,
		StartCampaignBattle = 80,
		SaveCampaignBattle,
		SetInAppPurchaseTimelines,
		StashReward,
		ConsumeInventory,
		PayToSkipProjectDonation,
		UpdateRoosters = 87,
		ReportOffence,
		GetAllianceRecommendations,
		RecordOngoingBattleStart,
		RecordOngoingBattleInput,
		RequestTroopDonation,
		DonateTroop,
		RedeemPromoCode,
		/// <summary>
		/// From 96 the run climbs to PayToSkipTroopStage at 109.
		/// </summary>
		UpdatePreviousBattleSetup = 96,
		UpdateDisabledNotifications,
		UpdateSwitches,
		UpdatePushNotificationTimes,
		UpdateRateGame,
		StartKingdomLeague,
		StartPersonalTournament,
		StartEliteMode,
		SelectFaction,
		ConfirmFaction,
		UpgradeTroop,
		UpgradeTroopStage,
		FinishTroopStage,
		PayToSkipTroopStage,
		/// <summary>
		/// UnlockTroop at 200 leaves 110 to 199 unassigned; SwitchBuildingVariant follows at 204.
		/// </summary>
		UnlockTroop = 200,
		UnlockWorkshopSlot,
		PlayerLevelUp,
		AssignTroopToBuilding,
		SwitchBuildingVariant,
		/// <summary>
		/// UpgradeTechnique at 211 starts a run that ends with GiftChest at 229.
		/// </summary>
		UpgradeTechnique = 211,
		Abdicate,
		CancelMembership,
		PreSync,
		ClaimTutorialGift,
		PayToSkipTroopReturnTime,
		ConsumeInventoryChest,
		ScoutWarRival,
		PointsEventContributionLeaderboard,
		AlliancePointsEventLeaderboard,
		UnlockCombiner,
		PayToSkipUnlockCombiner,
		LevelUpCombiner,
		RankUpCombiner,
		FinishRankUpCombiner,
		FinishLevelUpCombiner,
		ActivateCombinerLab,
		UpdateKochavaAttribution,
		GiftChest,
		/// <summary>
		/// Pinned at 232, so no member holds 230 or 231.
		/// </summary>
		RefreshSquadSlotUnlocks = 232
	}
}
