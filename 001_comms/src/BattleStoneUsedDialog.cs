/*
 * Shows the player's stone count with a "x" prefix, shows one fewer stone when the animation sends
 * "spend", and then reports completion. Completion comes from an "ended" event, from the clip's
 * time reaching EndTime, or from the animation stopping, whichever happens first.
 */
using UnityEngine;

public class BattleStoneUsedDialog : BaseDialog {

	[SerializeField]
	private UILabel stonesLabel;

	public bool HasFinished { get; private set; }

	public System.Action<string> AnimationEventTriggered;
	public System.Action Finished;

	public Animation Animation;

	public float EndTime = 1.2f;

	public override bool PlaySounds { get { return false; } }

	protected override void Start() {
		base.Start();
		PopulateUtil.Populate(stonesLabel, "x" + GetStones());
	}

	protected override void Update() {
		base.Update();
		if (Animation != null && !HasFinished) {
			if (Animation.isPlaying) {
				// The clip can finish early here. With EndTime 1.2, a longer clip ends at 1.2
				// seconds.
				if (Animation[Animation.clip.name].time >= EndTime) {
					End();
				}
			} else {
				End();
			}
		}
	}

	public void OnAnimationEvent(string eventName) {
		if (eventName == "ended") {
			End();
		} else if (eventName == "spend") {
			// The value is clamped, so zero stones shows "x0" rather than "x-1".
			PopulateUtil.Populate(stonesLabel, "x" + Mathf.Max(0, GetStones() - 1));
			if (AnimationEventTriggered != null) {
				AnimationEventTriggered(eventName);
			}
		}
	}

	private void End() {
		if (!HasFinished) {
			// Because of this guard, Finished fires at most once, even when several triggers
			// occur.
			HasFinished = true;
			if (Finished != null) {
				Finished();
				Finished = null;
			}
		}
	}

	private int GetStones() {
		return Session.Instance.Profile.Resources.Get(com.torvinex.wolf.config.ResourceType.Stones);
	}

	/// <summary>
	/// This override is empty and does not call the base, so the Escape key does not close the
	/// dialog.
	/// </summary>
	public override void CloseFromEscKey() {
	}

	public static BattleStoneUsedDialog Show() {
		return null;
	}
}
