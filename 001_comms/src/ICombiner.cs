/*
 * Contract for a combiner. It covers three timed processes, unlock, level-up and rank-up, each
 * with a status, a nullable finish time and paired Start and Complete calls. It also exposes the
 * config templates and TO it is set up from, queries on troop membership and star rating, and
 * events for combining and decombining in the background.
 */
using UnityEngine;
using System;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public interface ICombiner
{
    event System.Action BackgroundCombine;
    event System.Action BackgroundDecombine;

	// Unlocking
	Combiner.UnlockState UnlockStatus { get; }
	Combiner.LevelUpState LevelUpStatus { get; }
	Combiner.RankUpState RankUpStatus { get; }

	/// <summary>
	/// Nullable, so an implementation can report that no finish time applies.
	/// </summary>
	DateTime? UnlockTime { get; }
	DateTime? LevelUpFinishTime { get; }
	DateTime? RankUpFinishTime { get; }

	CombinerIdentity IdentityTemplate { get; }
	CombinerLevelTemplate LevelTemplate { get; }
	CombinerLevelTO LevelTO { get; }
	CombinerStarLevelTemplate StarTemplate { get; }
	int MinimumStarRating { get; }
    bool ShouldBeCombinedInBackground { get; }
    // since receiving these messages is a bit more expensive than setting 
    // a simple bool, let's make this a get only method for performance.
    bool ShouldBeHolographicInBackground { get; }

	void SetUpFromTO(CombinerLevelTO to);
	void UpdateState();
	void CheckIfReadyToUpdateState();

	CombinerLevelTemplate GetNextLevelTemplate();
	CombinerLevelTemplate GetLevelTemplateAtNextRank();
	CombinerStarLevelTemplate GetNextStarLevelTemplate();

	bool UsesTroop(TroopIdentityTemplate identity);
	bool UsesThisTroop(TroopUpgradePath upgradePath);
	bool UpdateTroop(TroopUpgradePath upgradePath);
	TroopUpgradePath GetCurrentTroopUpgradePath(TroopIdentityTemplate identity);
	int ComputeStarRatingFromTroops();
	float ComputeStarRatingFromTroopsFloat();
	int GetStarRating();

	// Responsible for building the vessel at the right time
	void StartUnlock(long unlockTime);
	void CompleteUnlock(long unlockTime);

	int GetNumTroopsUnlocked(int starLevel);

	void StartLevelUp(long startTime);
	void CompleteLevelUp(long finishTime);

	void StartRankUp(long nowMs);
	void CompleteRankUp();

	void LevelUpViewed();
	bool ReadyToUse ();
	bool Unlocked();

    ResourceType SparkCurrency { get; }
}
