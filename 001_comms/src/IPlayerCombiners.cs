using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

/// <summary>
/// The player's combiners, with an ordered list, activation state and the lifecycle calls addressed
/// by id.
/// </summary>
public interface IPlayerCombiners : IPlayerComponent
{
    event Action<ICombiner> OnCombinerUpdated;

    bool CombinersEnabled();

    bool HasUnlockedACombiner();

    CombinerLevelsTO PopulateToCombinerLevelsTO();

    void PopulateFromCombinerLevelsTO(CombinerLevelsTO to);

    IEnumerable<ICombiner> FindCombinersWithTroop(TroopUpgradePath upgradePath);

	// Starts from Autobot
    List<ICombiner> Combiners { get; }

	ICombiner FirstCombiner { get; }

	/// <summary>
	/// This is called by the UI to get the next combiner that is rendered in screen
	/// </summary>
	/// <returns>The next combiner to be displayed</returns>
	/// <param name="combiner">Currently displayed combiner.</param>
	/// <param name="next">If set to <c>true</c> returns the next combiner, else the previous one in interface.Combiner.</param>
	ICombiner GetCombiner(ICombiner combiner, bool next);

	ICombiner UpgradingCombiner { get; }

	/// <summary>
	/// Unlock and level-up find the combiner by id, while rank-up takes the instance itself.
	/// </summary>
	void StartUnlock(string combinerId, long unlockTime);
	void CompleteUnlock(string combinerId, long unlockTime);

	void StartLevelUp(string combinerId, long startTime);
	void CompleteLevelUp(string combinerId, long finishTime);

	void StartRankUp(ICombiner combiner, long startTime);
	void CompleteRankUp(ICombiner combiner);

	void CombinerUpdated(ICombiner combiner);

	bool CanBeActivated { get; }
	bool Activated { get; }
	/// <summary>
	/// Activation lasts until endTime; ActivatedUntil exposes that moment.
	/// </summary>
	void Activate(long endTime, string combinerId);
	Action OnActivated { get; set; }

	DateTime ActivatedUntil { get; }

	/// <summary>
	/// Level template of the currently active combiner.
	/// </summary>
	CombinerLevelTemplate ActiveCombinerLevelTemplate { get; }
	ICombiner ActiveCombiner { get; }

	/// <summary>
	/// Copies combiner data into the battle setup.
	/// </summary>
	void PopulateToBattleSetup(WorldSetup setup);
}
