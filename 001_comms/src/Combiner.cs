using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

/// <summary>
/// One of the player's combiners: its CombinerLevelTO read against its CombinerIdentity and the
/// level templates in Config.Shared. Times are the server's milliseconds. A running unlock,
/// level-up or rank-up ends with its Complete call, or when CheckIfReadyToUpdateState finds its
/// time has come.
/// </summary>
public class Combiner : ICombiner
{
	public enum UnlockState
	{
		None,
		Locked,
		CanBeUnlocked,
		Unlocking,
		Unlocked
	}

	/// <summary>
	/// LeveledUp lasts from the level-up's completion until LevelUpViewed.
	/// </summary>
	public enum LevelUpState
	{
		None,
		LevelingUp,
		LeveledUp
	}

	public enum RankUpState
	{
		None,
		RankingUp
	}

	public event Action BackgroundCombine;
	public event Action BackgroundDecombine;

	private readonly PlayerProfile profile;

	/// <summary>
	/// The upgrade path of each required troop the player has, by troop identity id.
	/// </summary>
	private readonly Dictionary<string, TroopUpgradePath> troops = new Dictionary<string, TroopUpgradePath>();

	private bool combined;

	/// <summary>
	/// Without a CombinerLevelTO the combiner starts locked at its lowest star level.
	/// </summary>
	public Combiner(PlayerProfile profile, CombinerIdentity identity, CombinerLevelTO to)
	{
		this.profile = profile;
		IdentityTemplate = identity;
		SetUpFromTO(to ?? new CombinerLevelTO() { combinerId = identity.id, starRank = MinimumStarRating });
	}

	public UnlockState UnlockStatus { get; private set; }
	public LevelUpState LevelUpStatus { get; private set; }
	public RankUpState RankUpStatus { get; private set; }

	public DateTime? UnlockTime
	{
		get { return Running(LevelTO.willUnlockAtTime, LevelTO.playerHasUnlocked); }
	}

	public DateTime? LevelUpFinishTime
	{
		get { return Running(LevelTO.willFinishUpgradeAtTime, LevelTO.playerHasFinishedUpgrade); }
	}

	public DateTime? RankUpFinishTime
	{
		get { return Running(LevelTO.willFinishRankUpAtTime, LevelTO.playerHasFinishedRankUp); }
	}

	public CombinerIdentity IdentityTemplate { get; private set; }

	public CombinerLevelTemplate LevelTemplate
	{
		get { return IdentityTemplate.GetLevelTemplate(LevelTO.starRank, LevelTO.level); }
	}

	public CombinerLevelTO LevelTO { get; private set; }

	public CombinerStarLevelTemplate StarTemplate
	{
		get { return IdentityTemplate.GetStarLevelTemplate(LevelTO.starRank); }
	}

	public int MinimumStarRating
	{
		get { return IdentityTemplate.starLevels.Length == 0 ? 0 : IdentityTemplate.starLevels.Min(s => s.stars); }
	}

	/// <summary>
	/// Combined while ready to use; taken apart while locked or upgrading.
	/// </summary>
	public bool ShouldBeCombinedInBackground
	{
		get { return ReadyToUse(); }
	}

	public bool ShouldBeHolographicInBackground
	{
		get { return !Unlocked(); }
	}

	public ResourceType SparkCurrency
	{
		get { return IdentityTemplate.sparkCurrency; }
	}

	public void SetUpFromTO(CombinerLevelTO to)
	{
		LevelTO = to;
		UpdateState();
	}

	/// <summary>
	/// Reads the states from the CombinerLevelTO and raises BackgroundCombine or
	/// BackgroundDecombine when ShouldBeCombinedInBackground has changed.
	/// </summary>
	public void UpdateState()
	{
		if (LevelTO.playerHasUnlocked)
		{
			UnlockStatus = UnlockState.Unlocked;
		}
		else if (UnlockTime != null)
		{
			UnlockStatus = UnlockState.Unlocking;
		}
		else
		{
			UnlockStatus = CanBeUnlocked() ? UnlockState.CanBeUnlocked : UnlockState.Locked;
		}
		LevelUpStatus = LevelTO.playerHasFinishedUpgrade ? LevelUpState.LeveledUp
			: LevelUpFinishTime != null ? LevelUpState.LevelingUp : LevelUpState.None;
		RankUpStatus = RankUpFinishTime != null ? RankUpState.RankingUp : RankUpState.None;

		if (combined != ShouldBeCombinedInBackground)
		{
			combined = ShouldBeCombinedInBackground;
			Action handler = combined ? BackgroundCombine : BackgroundDecombine;
			if (handler != null)
			{
				handler();
			}
		}
	}

	/// <summary>
	/// Completes each running unlock, level-up or rank-up whose time has come.
	/// </summary>
	public void CheckIfReadyToUpdateState()
	{
		long now = ServerTime.Instance.GetCurrentTimestamp();
		if (UnlockTime != null && LevelTO.willUnlockAtTime <= now)
		{
			CompleteUnlock(LevelTO.willUnlockAtTime);
		}
		if (LevelUpFinishTime != null && LevelTO.willFinishUpgradeAtTime <= now)
		{
			CompleteLevelUp(LevelTO.willFinishUpgradeAtTime);
		}
		if (RankUpFinishTime != null && LevelTO.willFinishRankUpAtTime <= now)
		{
			CompleteRankUp();
		}
	}

	public CombinerLevelTemplate GetNextLevelTemplate()
	{
		return IdentityTemplate.GetLevelTemplate(LevelTO.starRank, LevelTO.level + 1);
	}

	/// <summary>
	/// The lowest level at the next star level; null at the top star level.
	/// </summary>
	public CombinerLevelTemplate GetLevelTemplateAtNextRank()
	{
		CombinerStarLevelTemplate next = GetNextStarLevelTemplate();
		return next == null ? null : CombinerUtils.GetLowestLevelTemplate(IdentityTemplate, next);
	}

	/// <summary>
	/// The star level with the fewest stars above the current ones; null at the top.
	/// </summary>
	public CombinerStarLevelTemplate GetNextStarLevelTemplate()
	{
		return IdentityTemplate.starLevels
			.Where(s => s.stars > LevelTO.starRank)
			.OrderBy(s => s.stars)
			.FirstOrDefault();
	}

	public bool UsesTroop(TroopIdentityTemplate upgradePath)
	{
		return upgradePath != null && IdentityTemplate.requiredTroopIdentities_id.Contains(upgradePath.id);
	}

	public bool UsesThisTroop(TroopUpgradePath upgradePath)
	{
		TroopUpgradePath current;
		return upgradePath != null && troops.TryGetValue(upgradePath.troopIdentity_id, out current) && current.id == upgradePath.id;
	}

	/// <summary>
	/// Takes the path as the one its troop identity now has; false when the combiner does not use
	/// that identity or already has this path.
	/// </summary>
	public bool UpdateTroop(TroopUpgradePath upgradePath)
	{
		if (!IdentityTemplate.requiredTroopIdentities_id.Contains(upgradePath.troopIdentity_id) || UsesThisTroop(upgradePath))
		{
			return false;
		}
		troops[upgradePath.troopIdentity_id] = upgradePath;
		return true;
	}

	public TroopUpgradePath GetCurrentTroopUpgradePath(TroopIdentityTemplate identity)
	{
		TroopUpgradePath current;
		troops.TryGetValue(identity.id, out current);
		return current;
	}

	/// <summary>
	/// The stars every required troop reaches: the lowest among them, 0 while one is missing.
	/// </summary>
	public int ComputeStarRatingFromTroops()
	{
		string[] required = IdentityTemplate.requiredTroopIdentities_id;
		return required.Length == 0 ? 0 : required.Min(id => TroopStars(id));
	}

	/// <summary>
	/// The mean stars of the required troops, a missing one counting 0.
	/// </summary>
	public float ComputeStarRatingFromTroopsFloat()
	{
		string[] required = IdentityTemplate.requiredTroopIdentities_id;
		return required.Length == 0 ? 0f : required.Sum(id => TroopStars(id)) / (float)required.Length;
	}

	public int GetStarRating()
	{
		return LevelTO.starRank;
	}

	public void StartUnlock(long unlockTime)
	{
		LevelTO.willUnlockAtTime = unlockTime;
		LevelTO.playerHasUnlocked = false;
		UpdateState();
	}

	public void CompleteUnlock(long unlockTime)
	{
		LevelTO.willUnlockAtTime = unlockTime;
		LevelTO.playerHasUnlocked = true;
		UpdateState();
	}

	public int GetNumTroopsUnlocked(int starLevel)
	{
		return troops.Values.Count(p => p.stars >= starLevel);
	}

	/// <summary>
	/// Runs for the next level's levelUpTimeInSeconds.
	/// </summary>
	public void StartLevelUp(long startTime)
	{
		CombinerLevelTemplate next = GetNextLevelTemplate();
		LevelTO.willFinishUpgradeAtTime = startTime + (next == null ? 0 : next.levelUpTimeInSeconds) * 1000L;
		LevelTO.playerHasFinishedUpgrade = false;
		UpdateState();
	}

	public void CompleteLevelUp(long finishTime)
	{
		LevelTO.level++;
		LevelTO.willFinishUpgradeAtTime = finishTime;
		LevelTO.playerHasFinishedUpgrade = true;
		UpdateState();
	}

	/// <summary>
	/// Runs for the next star level's rankUpTimeInSeconds.
	/// </summary>
	public void StartRankUp(long nowMs)
	{
		CombinerStarLevelTemplate next = GetNextStarLevelTemplate();
		LevelTO.willFinishRankUpAtTime = nowMs + (next == null ? 0 : next.rankUpTimeInSeconds) * 1000L;
		LevelTO.playerHasFinishedRankUp = false;
		UpdateState();
	}

	/// <summary>
	/// Moves to the next star level, at its lowest level.
	/// </summary>
	public void CompleteRankUp()
	{
		CombinerStarLevelTemplate next = GetNextStarLevelTemplate();
		CombinerLevelTemplate levelAtNextRank = GetLevelTemplateAtNextRank();
		if (next != null)
		{
			LevelTO.starRank = next.stars;
		}
		if (levelAtNextRank != null)
		{
			LevelTO.level = levelAtNextRank.level;
		}
		LevelTO.willFinishRankUpAtTime = 0;
		UpdateState();
	}

	public void LevelUpViewed()
	{
		LevelTO.willFinishUpgradeAtTime = 0;
		LevelTO.playerHasFinishedUpgrade = false;
		UpdateState();
	}

	public bool ReadyToUse()
	{
		return Unlocked() && LevelUpFinishTime == null && RankUpFinishTime == null;
	}

	public bool Unlocked()
	{
		return UnlockStatus == UnlockState.Unlocked;
	}

	/// <summary>
	/// The player holds the unlock costs and every required troop at the minimum star rating.
	/// </summary>
	private bool CanBeUnlocked()
	{
		return IdentityTemplate.unlockCosts.All(c => profile.Resources.Get(c.type) >= c.amount)
			&& GetNumTroopsUnlocked(MinimumStarRating) == IdentityTemplate.requiredTroopIdentities_id.Length;
	}

	private int TroopStars(string troopIdentityId)
	{
		TroopUpgradePath path;
		return troops.TryGetValue(troopIdentityId, out path) ? path.stars : 0;
	}

	private static DateTime? Running(long finishTime, bool finished)
	{
		if (finishTime == 0 || finished)
		{
			return null;
		}
		return DateTimeExtensions.UnixMSTimestampToDateTime(finishTime);
	}
}
