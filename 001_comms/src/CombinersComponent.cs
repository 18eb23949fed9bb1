using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

/// <summary>
/// The player's combiners: one per CombinerIdentity in Config.Shared, in config order, each set up
/// from the player's CombinerLevelTO for it. The calls by id expect a combiner with that id.
/// </summary>
public class CombinersComponent : IPlayerCombiners
{
	public event Action<ICombiner> OnCombinerUpdated;

	private PlayerProfile profile;

	public CombinersComponent()
	{
		Combiners = new List<ICombiner>();
	}

	public List<ICombiner> Combiners { get; private set; }

	public ICombiner FirstCombiner
	{
		get { return Combiners.FirstOrDefault(); }
	}

	/// <summary>
	/// The combiner whose unlock, level-up or rank-up is running; null when none is.
	/// </summary>
	public ICombiner UpgradingCombiner
	{
		get { return Combiners.FirstOrDefault(c => c.UnlockTime != null || c.LevelUpFinishTime != null || c.RankUpFinishTime != null); }
	}

	public bool CanBeActivated
	{
		get { return !Activated && Combiners.Any(c => c.ReadyToUse()); }
	}

	public bool Activated
	{
		get { return ActiveCombiner != null; }
	}

	public Action OnActivated { get; set; }

	/// <summary>
	/// DateTime.MinValue while no combiner is active.
	/// </summary>
	public DateTime ActivatedUntil
	{
		get
		{
			ICombiner active = ActiveCombiner;
			return active == null ? DateTime.MinValue : DateTimeExtensions.UnixMSTimestampToDateTime(active.LevelTO.activationEndTime);
		}
	}

	public CombinerLevelTemplate ActiveCombinerLevelTemplate
	{
		get
		{
			ICombiner active = ActiveCombiner;
			return active == null ? null : active.LevelTemplate;
		}
	}

	/// <summary>
	/// The combiner whose activation has not yet ended.
	/// </summary>
	public ICombiner ActiveCombiner
	{
		get
		{
			long now = ServerTime.Instance.GetCurrentTimestamp();
			return Combiners.FirstOrDefault(c => c.LevelTO.activationEndTime > now);
		}
	}

	public bool CombinersEnabled()
	{
		return Combiners.Count > 0;
	}

	public bool HasUnlockedACombiner()
	{
		return Combiners.Any(c => c.Unlocked());
	}

	public CombinerLevelsTO PopulateToCombinerLevelsTO()
	{
		return new CombinerLevelsTO() { levels = Combiners.Select(c => c.LevelTO).ToArray() };
	}

	public void PopulateFromCombinerLevelsTO(CombinerLevelsTO to)
	{
		CombinerLevelTO[] levels = to == null ? new CombinerLevelTO[0] : to.levels;
		Combiners = Config.Shared.combinerIdentities
			.Select(identity => (ICombiner)new Combiner(profile, identity, levels.FirstOrDefault(l => l.combinerId == identity.id)))
			.ToList();
	}

	public IEnumerable<ICombiner> FindCombinersWithTroop(TroopUpgradePath upgradePath)
	{
		return Combiners.Where(c => c.UsesThisTroop(upgradePath));
	}

	/// <summary>
	/// The next or previous combiner, wrapping around at the ends; the first one for a combiner not
	/// in the list.
	/// </summary>
	public ICombiner GetCombiner(ICombiner combiner, bool next)
	{
		int index = Combiners.IndexOf(combiner);
		if (index < 0)
		{
			return FirstCombiner;
		}
		int count = Combiners.Count;
		return Combiners[(index + (next ? 1 : count - 1)) % count];
	}

	public void StartUnlock(string combinerId, long unlockTime)
	{
		ICombiner combiner = Find(combinerId);
		combiner.StartUnlock(unlockTime);
		CombinerUpdated(combiner);
	}

	public void CompleteUnlock(string combinerId, long unlockTime)
	{
		ICombiner combiner = Find(combinerId);
		combiner.CompleteUnlock(unlockTime);
		CombinerUpdated(combiner);
	}

	public void StartLevelUp(string combinerId, long startTime)
	{
		ICombiner combiner = Find(combinerId);
		combiner.StartLevelUp(startTime);
		CombinerUpdated(combiner);
	}

	public void CompleteLevelUp(string combinerId, long finishTime)
	{
		ICombiner combiner = Find(combinerId);
		combiner.CompleteLevelUp(finishTime);
		CombinerUpdated(combiner);
	}

	public void StartRankUp(ICombiner combiner, long startTime)
	{
		combiner.StartRankUp(startTime);
		CombinerUpdated(combiner);
	}

	public void CompleteRankUp(ICombiner combiner)
	{
		combiner.CompleteRankUp();
		CombinerUpdated(combiner);
	}

	public void CombinerUpdated(ICombiner combiner)
	{
		if (OnCombinerUpdated != null)
		{
			OnCombinerUpdated(combiner);
		}
	}

	/// <summary>
	/// Only the given combiner stays active, until endTime.
	/// </summary>
	public void Activate(long endTime, string combinerId)
	{
		foreach (ICombiner combiner in Combiners)
		{
			combiner.LevelTO.activationEndTime = combiner.IdentityTemplate.id == combinerId ? endTime : 0;
		}
		if (OnActivated != null)
		{
			OnActivated();
		}
		CombinerUpdated(Find(combinerId));
	}

	public void PopulateToBattleSetup(WorldSetup setup)
	{
		setup.Combiner = ActiveCombinerLevelTemplate;
	}

	public void SetParent(PlayerProfile profile)
	{
		this.profile = profile;
	}

	public void PopulateToTO(PlayerTO to)
	{
		to.combinerLevels = PopulateToCombinerLevelsTO();
	}

	public void PopulateFromTO(PlayerTO to)
	{
		PopulateFromCombinerLevelsTO(to.combinerLevels);
	}

	/// <summary>
	/// Gives each combiner the upgrade paths of the player's troops, then reads its states again
	/// (its unlock depends on the resources and troops).
	/// </summary>
	public void FinishedPopulatingFromTo()
	{
		foreach (TroopLevelTO troop in profile.Troops.TroopLevels)
		{
			TroopTemplate template = TroopUtils.GetTemplate(troop);
			if (template != null && template.troopUpgradePath != null)
			{
				foreach (ICombiner combiner in Combiners)
				{
					combiner.UpdateTroop(template.troopUpgradePath);
				}
			}
		}
		foreach (ICombiner combiner in Combiners)
		{
			combiner.UpdateState();
		}
	}

	public void Dispose()
	{
		OnCombinerUpdated = null;
		OnActivated = null;
	}

	private ICombiner Find(string combinerId)
	{
		return Combiners.First(c => c.IdentityTemplate.id == combinerId);
	}
}
