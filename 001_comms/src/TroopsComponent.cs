using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

/// <summary>
/// The player's troops, one TroopLevelTO each, and the local effect of upgrading them.
/// </summary>
public class TroopsComponent : IPlayerComponent
{
	public List<TroopLevelTO> TroopLevels { get; private set; }

	public TroopsComponent()
	{
		TroopLevels = new List<TroopLevelTO>();
	}

	/// <summary>
	/// The technique goes to its next level, at step 0.
	/// </summary>
	public void ApplyUpgradeTechnique(TroopLevelTO troopLevel)
	{
		troopLevel.techniqueLevel++;
		troopLevel.techniqueStep = 0;
	}

	/// <summary>
	/// The troop becomes the next level's troop of its upgrade path. A troop whose template or next
	/// level is not in the config stays as it is.
	/// </summary>
	public void ApplyUpgradeTroop(TroopLevelTO troopLevel)
	{
		TroopTemplate template = TroopUtils.GetTemplate(troopLevel);
		if (template != null && template.troopUpgradePath != null)
		{
			TroopTemplate next = TroopUtils.GetTroopLevel(template.troopUpgradePath, template.level + 1);
			if (next != null)
			{
				troopLevel.troopId = next.id;
			}
		}
	}

	public void SetParent(PlayerProfile profile)
	{
	}

	public void PopulateToTO(PlayerTO to)
	{
		to.troops = TroopLevels.ToArray();
	}

	public void PopulateFromTO(PlayerTO to)
	{
		TroopLevels = new List<TroopLevelTO>(to.troops);
	}

	public void FinishedPopulatingFromTo()
	{
	}

	public void Dispose()
	{
	}
}
