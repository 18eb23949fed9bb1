using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

/// <summary>
/// The player's balance of each resource type.
/// </summary>
public class ResourcesComponent : IPlayerComponent
{
	private readonly Dictionary<ResourceType, int> balances = new Dictionary<ResourceType, int>();

	/// <summary>
	/// The balance; 0 for a type the player has never held.
	/// </summary>
	public int Get(ResourceType type)
	{
		int amount;
		balances.TryGetValue(type, out amount);
		return amount;
	}

	/// <summary>
	/// Takes the amount off the balance.
	/// </summary>
	public void Spend(ResourceType type, int amount)
	{
		balances[type] = Get(type) - amount;
	}

	public void SetParent(PlayerProfile profile)
	{
	}

	public void PopulateToTO(PlayerTO to)
	{
		to.resources = balances.Select(b => new Resource() { type = b.Key, amount = b.Value }).ToArray();
	}

	public void PopulateFromTO(PlayerTO to)
	{
		balances.Clear();
		foreach (Resource resource in to.resources)
		{
			balances[resource.type] = resource.amount;
		}
	}

	public void FinishedPopulatingFromTo()
	{
	}

	public void Dispose()
	{
	}
}
