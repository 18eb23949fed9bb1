using System.Collections;
using UnityEngine;

/// <summary>
/// The view of a world (the base or a battle) on screen; the last one to come up is Current. This
/// code builds no world view, so Current stays null until one is added.
/// </summary>
public class WorldView : MonoBehaviour
{
	public static WorldView Current { get; private set; }

	[SerializeField]
	private IsoCamera isoCamera;

	/// <summary>
	/// The camera rig the world is seen through.
	/// </summary>
	public IsoCamera Camera { get { return isoCamera; } }

	void Awake()
	{
		Current = this;
	}

	/// <summary>
	/// Runs as the view is left for the next one (null for none). Nothing is drawn, so there is
	/// nothing to take down.
	/// </summary>
	public IEnumerator OnViewDeparture(WorldView next)
	{
		yield break;
	}

	public static void DestroyCurrent()
	{
		if (Current != null)
		{
			Destroy(Current.gameObject);
		}
		Current = null;
	}
}
