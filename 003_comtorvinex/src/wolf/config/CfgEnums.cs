using System;

namespace com.torvinex.wolf.config
{
    [System.Serializable]
    public enum AbilityTag
    {
        /// <summary>
        /// Numbering starts at 1, so zero is not a named tag.
        /// </summary>
        Primary = 1,
        SpawnAnyDir,		// Ability doesn't affect orientation
        SpawnOnTarget,
		PreferenceOnly,		// AI won't use this ability unless told so
        ManualCast,
        DistractsTarget,
        IgnoresTargetable,
	}

	[System.Serializable]
	public enum AbilityTargets 
	{ 
		Enemy,
		Friendly,
		Self,
	}

    [System.Serializable]
	public enum AllianceRoleKingdomRaidMode
	{
		AllowOnRaidMap,
		NeverOnRaidMap,
		AlwaysOnRaidMap
	}
	
    [System.Serializable]
	public enum BattleDirectorStage
	{
		NotStarted,
		Started,
		Finished,
		/// <summary>
		/// Any matches every stage, so it is for filtering and is not a real stage.
		/// </summary>
		Any
	}

    [System.Serializable]
	public enum BattleDraggingState
	{
		/// <summary>
		/// AnyDraggingState comes first, so it is the default value and means no filter on
		/// dragging.
		/// </summary>
		AnyDraggingState,
		NotDragging,
		DraggingTroop,
		DraggingSpell
	}

	[System.Serializable]
	public enum BattleType
	{
        /// <summary>
        /// BTUnknown is zero, the default for an unset battle type.
        /// </summary>
        BTUnknown,
        BTPvP, // Used for defence match
        BTCampaign, // Also used for tutorial
        BTWar, // Alliance Wars, Elite Match, Kingdom League
        BTPointEvent,
        BTUnused5
	}

    [System.Serializable]
    public enum BooleanOrDontCare
    {
        False,
        True,
        DontCare
    }

    [System.Serializable]
    public enum BuildingType
    {
        UndefinedBuildingType,
        Default,
        Production,
        Storage,
        TroopOutpost,
        TroopUnlock,
        TroopUpgrade,
        TroopPortal,
        TitanDefence,
        Castle,
        Chargable,
        Obstacle,
        TitanBattleTroop,
        AlliancePortal,
        Shuttle,
        SpaceBridge,
        CombinerLab,
        /// <summary>
        /// The unused member keeps slot 17 reserved.
        /// </summary>
        UnusedType17,
        BossBuilding
    }

    [System.Serializable]
	public enum CampaignNodeType
	{
		/// <summary>
		/// The unused members keep their numbers, so new node types should take one of them.
		/// </summary>
		UnknownCampaignNodeType,
        PvE_Attack, // Main campaign
        PvP, // Tonezone campaign
        Story,
        PvE_Defense,
		UnusedCampaignNodeType1,
		UnusedCampaignNodeType2,
		UnusedCampaignNodeType3,
		UnusedCampaignNodeType4,
		UnusedCampaignNodeType5,
		UnusedCampaignNodeType6,
		UnusedCampaignNodeType7,
		UnusedCampaignNodeType8,
	}

    [System.Serializable]
	public enum ChestFrequency
	{
		Common,
		Uncommon,
		Rare,
	}

    [System.Serializable]
    public enum ContestStageType
    {
        /// <summary>
        /// Unknown differs from None, which is zero plus one and means no contest stage.
        /// </summary>
        ContestStageUnknown,
        ContestStageNone,
        ContestStageWaiting,
		ContestStagePre,
		ContestStageInProgress,
		ContestStagePost,
		ContestStageFinished,
		ContestStageReserved1,
		ContestStageReserved2,
		ContestStageReserved3,
	}

    /// <summary>
    /// Contest type: the client uses this for such little things as the flags and it's probably not worth the effort to replace
    /// anw ith the relevant rewardset switches
    /// </summary>
    [System.Serializable]
	public enum ContestType
	{
        /// <summary>
        /// Unknown is zero, the default contest type.
        /// </summary>
        ContestTypeUnknown,
		War,
		PersonalTournament,
		KingdomLeague,
		EliteMode,
		Unused3,
		Unused4,
		Unused5,
	}
	
    /// <summary>
    /// Direction which a damage/heal modifier is applied
    /// </summary>
    [System.Serializable]
	public enum DamageModifierDirection
	{
		DamageOnly, 		// Only applies a multiplier to damage damage amounts
		HealOnly, 			// Only applies o heal amounts;	no change to damage
		DamageOrHeal, 		// Applies multiplier to both heals and damage
	}

    [System.Serializable]
    public enum DevicePlatform
    {
        UnknownPlatform,
        IOS,
        Android,
        StandAlone
    }

	[System.Serializable]
    public enum DialogCameraCanvasType
    {
        Canvas,
        Battle,
		UnusedDialogCameraCanvasType1,
    }

    [System.Serializable]
    public enum DialogChoice
    {
        NoDialog,
        NameVillage,
        PersonalFlag,
        IAPDependant // dialog should be dependant on whether platform is iOS or Android
    }

    [System.Serializable]
	public enum DurationType
	{
		Unknown,
		Seconds,
		Minutes,
		Hours,
		Milliseconds
	}

	[System.Serializable]
	public enum EntityEventType
	{
		Killed = 0,
		Selected,
		SpawnedFromOutpost,
	}

	/// <summary>
	/// Human readable name of stat units
	/// </summary>
	[System.Serializable]
	public enum EntityStatType
	{
		/// <summary>
		/// Numbering starts at 1, so an unset value reads as zero and matches no member.
		/// </summary>
		Number = 1,
		Seconds,
		EntityStatType3,
		EntityStatType4,
		EntityStatType5,
		EntityStatType6,
		EntityStatType7
	}

	[System.Serializable]
	public enum HudType
	{
		NoHud,
		Battle,
		Selectable
	}

    [System.Serializable]
    public enum LayoutEntityType
    {
        UnknownEntityType,
        Building,
        Troop
    }

    [System.Serializable]
	public enum LeaderboardType 
	{
		UnknownLeaderboard,
		PlayerHonour,
		AllianceRank,
		DailyPlatinum,
		DailyPlatinumYesterday,
		AllianceWarsWon,
		PlayerTitanMastery,
		EliteLeaderboard,
		EliteLeaderboardByStreak,
		EliteLeaderboardAllTime,
		EliteLeaderboardByStreakAllTime,
		/// <summary>
		/// The explicit 12 skips value 11, which is left unassigned; PointsEventLeaderboard follows
		/// as 13.
		/// </summary>
		AllianceTitanMastery = 12,
        PointsEventLeaderboard,
		UnusedLeaderboard14,
        UnusedLeaderboard15,
        UnusedLeaderboard16,
        UnusedLeaderboard17,
        UnusedLeaderboard18,
        UnusedLeaderboard19,
        UnusedLeaderboard20,
	}

    /// <summary>
    /// Groups of notifications that can be displayed together.
    /// </summary>
	[System.Serializable] // it may be needed to carry the enum in JSON coded configs in future
    public enum NotificationGroup
    {
		/// <summary>
		/// Unknown is zero, the default group.
		/// </summary>
		NotificationGroupUnknown,
		DefenceWon,
		DefenceLost,
		ChatNotification,
		WarStarted,
		LocalBuildingComplete,
		LocalUpgradeComplete,
		LocalStonesFull,
		/// <summary>
		/// The explicit 9 skips 8, which no member holds.
		/// </summary>
		LocalRaidComplete = 9,
		LocalRemindInMins,
		LocalRemindAtTime,
		VipInvite,
		RewardReceived,
		LocalTimeLimitedBundle,
		CrystalAvailable,
	    TroopsReturned
    }

    [System.Serializable] // it may be needed to carry the enum in JSON coded configs in future
    public enum NotificationPref
    {
		NotificationPrefUnknown,
        DefenceNotification,
        AllianceNotification,
        OneToOneNotification,
        PromotionNotification,
        StonesNotification,
		BuildingNotification, // local - ony one acceptable for now
    }
	
	[System.Serializable]
	public enum PerkModifierType
	{
		Unassigned,
		OffensiveGoldBonus, 					// Increase gold only (applies to player, not alliance)
		DefensiveHpMultiplier, 					// Defensive HP boost for titan units
		AllianceMemberCapAdd,					// Add a number of soldiers to the total max in a level of alliance
		AllianceLordCapAdd,
		AllianceTreasurerCapAdd,
		AllianceChampionCapAdd,
		AllianceDefenderCapAdd,
		HarvestGoldBonus,						// Increase harvested gold only (applies to player, not alliance)
		OffensivePlatinumBonus,					// Increase platinum gain in battle only
		AllianceSquireCapAdd,					
		AllianceMaxPortalLevel,					// Increase alliance portal max upgrade level (opens them up for higher upgrade levels sooner and more often)
		PerkModifierType12,
		PerkModifierType13,
		PerkModifierType14,
		PerkModifierType15,
		PerkModifierType16
	}

	/// <summary>
	/// Post cast retarget strategy.
	/// DEPRECATED - migrated to SelectorParams
	/// </summary>
	[System.Serializable] // it may be needed to carry the enum in JSON coded configs in future
	public enum PostCastRetargetStrategy
	{
		/// <summary>
		/// Kept for older data that still names a strategy.
		/// </summary>
		NoRetarget,
		RetargetDefaultAbilities,
		RetargetPreferSameAbility
	}
	
    [System.Serializable]
	public enum ProjectileType
	{
		/// <summary>
		/// Numbering starts at 1, so zero is not a valid projectile type.
		/// </summary>
		Tracking = 1,
		Position
	}

    [System.Serializable]
	public enum QuestStates
	{
		Hidden,
		Active,
		Completed,
		Claimed
	}

	[System.Serializable]
	public enum RequirementOperator
	{
		And,
		Or,
		Not,
	}
	
    [System.Serializable]
	public enum ResourceType
	{
		NA,
		Platinum,
		Premium,
		Stones,
		Honour,
		Gold,
		Onyx,
		ContestPoints,
		Morale,
		/// <summary>
		/// The explicit 10 skips value 9, which no member holds.
		/// </summary>
		PlayerXp = 10,
		Custom,
        Alloy,
        Spark,
        Shard3Star,
        Shard4Star,
        Shard5Star,
        Shard2Star,
        EventPoints,
		Ore13,
		CombinerSpark1,
        CombinerSpark2,
        Init
	}

	[System.Serializable]
	public enum RewardSetType
	{
		/// <summary>
		/// Default is zero, the reward set used when no type is set.
		/// </summary>
		Default,
		BoxGacha
	}
	
    /// <summary>
    /// Source of rewars.
    /// </summary>
    [System.Serializable]
	public enum RewardSourceType
	{
		/// <summary>
		/// Unknown is zero, the default source.
		/// </summary>
		UnknownRewardSourceType,
		Chest,
		IAP,
		Admin,
		AllianceWarReward,
		PersonalTournamentReward,
        KingdomLeagueReward,
        EliteModeReward,
		CampaignReward, 		
		Quest, 					// Used for user quest rewards
		AllianceProjectDonation,// Used for alliance project rewards
		TroopDonation,			// Used for user troop requests/donations
		PromoCode,
		SrcBuildingUpgrade,		// Used for resources received for building ascension
		SrcTroopUpgrade,		// Used for receiving resources & troops for finishing a troop ascension stage
		SrcTroopUnlock,			// Used for resources received for troop unlock
		SrcDispatchMission,
		PointsEvent,
		PointsEventLeaderboard,
		Gift					// Used for receiving gifts from another player
	}

	/// <summary>
	/// Accelerometer magnitude scales.
	/// </summary>
	[System.Serializable]
	public enum ScreenShakeScale 
	{
		/// <summary>
		/// NoScreenShake is zero, so shaking is off by default.
		/// </summary>
		NoScreenShake,
		AutoShake,
		LowShake,
		MidShake,
		HighShake
	}

	[System.Serializable]
	public enum StatUnit
	{
		/// <summary>
		/// The values are explicit, so reordering the members does not change what is stored.
		/// </summary>
		None = 0,
		Seconds = 1,
		Damage = 2,
		Healing = 3,
		Percent = 4
	}

	/// <summary>
	/// For troops that can transform eg. into a tank
	/// </summary>
    [System.Serializable]
	public enum TransformedFormType
	{
		/// <summary>
		/// Main is zero, the default form.
		/// </summary>
		Main,
		Alt1,
		Alt2,
		UnusedTroopFormType1
	}

    /// <summary>
    /// Human readable nomenclature for range of troop.
    /// </summary>
    [System.Serializable]
    public enum TroopClassRangeDescription
    {
        mele,
        small,
        medium,
        large,
    }

    [System.Serializable]
    public enum TroopModelType
    {
        Unknown,
        Biped,
        Quadruped,
        Dinosaur,
        Vehicle,
        Aeroplane,
        Helicopter,
    }

	[System.Serializable]
    public enum TroopOnTroopAttackType
    {
        AtkNone,
        AtkLow,
        AtkMedium,
        AtkHigh,
		TroopOnTroopAttackTypeUnused1,
		TroopOnTroopAttackTypeUnused2,
		TroopOnTroopAttackTypeUnused3,
		TroopOnTroopAttackTypeUnused4,
    }

	/// <summary>
	/// Types of VFXAction/VFXNode.
	/// </summary>
	[System.Serializable]
	public enum VFXNodeType
	{
		/// <summary>
		/// NoType is zero, the default node type.
		/// </summary>
		NoType,
        ProjectileSpawn,
		VehicleTrail,
		TroopWalk,
        TroopMelee,
        VehicleRam,
        ImpactPhysical,
        ImpactLaser,
        Damage,
		TroopSpawn,
		Continual,
		ProjectileThrow,
		GunOnly,
		VehicleWeapon,
		GunLeft,  //these are specific to the weird_guy atm
		GunRight,
		LeftHand, //these are specific to the weird_guy atm
		RightHand,
		Ground 	// so far only used for SetPositionTransformNode, which decides its action based on parent node type but its probably a good idea to give it a clear Enum type at the same time
	}

	/// <summary>
	/// High-level game event type.
	/// </summary>
	[System.Serializable]
	public enum WorldGameEventType
	{
		Init,
		BattleInProgress,
		BattleFinished
	}

	/// <summary>
	/// World mode enumeration.
	/// </summary>
	[System.Serializable]
	public enum WorldType
	{
		UnknownWorldType,
		CanvasWorldType,
		BattleWorldType,
		/// <summary>
		/// Value 3 is skipped; the replay and visit worlds are fixed at 4 and 5.
		/// </summary>
		ReplayWorldType = 4,
		VisitWorldType = 5
	}

	/// <summary>
	/// Type of operation to be applied on a world variable.
	/// </summary>
	[System.Serializable]
	public enum WorldVariableMode {
		Add,
		Set,
		/// <summary>
		/// Max keeps the larger of the current and given value.
		/// </summary>
		Max
	}
}
