using System;
using UnityEngine;

/// <summary>
/// Holds the troop shown in a background view and plays its animations. No model is drawn, so a
/// clip takes no time: a trigger's transformation ends at the next frame in the idle it leads to,
/// "alt_idle" (separated) after "uncombine" and "idle" after any other.
/// </summary>
public class TroopContainer : MonoBehaviour
{
	private const string UNCOMBINE = "uncombine";

	public Action TroopLoaded;

	public IEntity3DView loadedTroop;

	private string animationPlaying;
	private bool holographicAndLocked;

	public bool IsTransforming { get; private set; }

	public bool HasTroop { get { return loadedTroop != null; } }

	/// <summary>
	/// The troop is shown as a locked hologram.
	/// </summary>
	public bool IsHoloShaderAndLocked { get { return holographicAndLocked; } }

	/// <summary>
	/// Shows the troop playing the animation and tells TroopLoaded. Rotating, the entrance and the
	/// low-detail model only change its drawing.
	/// </summary>
	public void Setup(IEntity3DView troop, bool isLocked, bool rotatable, bool playEntrance, bool forceLowLod, string animation)
	{
		loadedTroop = troop;
		holographicAndLocked = isLocked;
		animationPlaying = animation;
		IsTransforming = false;
		if (TroopLoaded != null)
		{
			TroopLoaded();
		}
	}

	public void SetAnimationTrigger(string trigger)
	{
		animationPlaying = trigger;
		IsTransforming = true;
	}

	public bool IsAnimationPlaying(string animation)
	{
		return animationPlaying == animation;
	}

	void Update()
	{
		if (IsTransforming)
		{
			IsTransforming = false;
			animationPlaying = animationPlaying == UNCOMBINE ? "alt_idle" : "idle";
		}
	}
}
