using UnityEngine;

/// <summary>
/// A part of a screen styled by faction: it shows the objects of the faction it is set for and
/// hides the other faction's.
/// </summary>
public class FactionSpecificComponent : MonoBehaviour
{
	[SerializeField]
	private GameObject[] autobotObjects;
	[SerializeField]
	private GameObject[] decepticonObjects;

	public FactionUtils.Factions Faction { get; private set; }

	public void SetForFaction(FactionUtils.Factions faction)
	{
		Faction = faction;
		GameObjectUtils.SetAllActive(faction == FactionUtils.Factions.Autobot, autobotObjects);
		GameObjectUtils.SetAllActive(faction == FactionUtils.Factions.Decepticon, decepticonObjects);
	}
}
