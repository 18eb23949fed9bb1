using UnityEngine;

/// <summary>
/// The header section of a troop (or avatar) selector grid: how many are owned of how many there
/// are, styled for a faction, in the owned or the full view.
/// </summary>
public class TroopSelectorGridSection : MonoBehaviour
{
	[SerializeField]
	private UILabel countLabel;

	public void SetFaction(FactionUtils.Factions faction)
	{
		ArrayUtils.ForEach(GetComponentsInChildren<FactionSpecificComponent>(), f => f.SetForFaction(faction));
	}

	public void SetTroopCount(int owned, int available)
	{
		PopulateUtil.Populate(countLabel, owned + "/" + available);
	}

	public void SetOwnedView()
	{
	}
}
