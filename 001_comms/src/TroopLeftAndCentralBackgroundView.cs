using UnityEngine;

/// <summary>
/// The background behind the troop screens: its camera looks at the troop container, with the
/// minion models around it. The last one to wake is Instance.
/// </summary>
public class TroopLeftAndCentralBackgroundView : MonoBehaviour
{
	public static TroopLeftAndCentralBackgroundView Instance { get; private set; }

	[SerializeField]
	private TroopContainer troopContainer;
	[SerializeField]
	private Camera backgroundCamera;
	[SerializeField]
	private GameObject[] minions;

	public TroopContainer TroopContainer { get { return troopContainer; } }

	public Camera Camera { get { return backgroundCamera; } }

	void Awake()
	{
		Instance = this;
	}

	public void HideMinions()
	{
		GameObjectUtils.SetAllActive(false, minions);
	}

	/// <summary>
	/// Shows the troop, as a locked hologram when holographic, playing the animation.
	/// </summary>
	public void SetTroop(IEntity3DView troop, bool holographic, string animation)
	{
		troopContainer.Setup(troop, holographic, false, false, false, animation);
	}
}
