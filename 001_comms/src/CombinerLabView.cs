using UnityEngine;
using System.Collections;
using Fabric;

/// <summary>
/// View for lab background for combiners to combine.
/// </summary>
public class CombinerLabView : TroopLeftAndCentralBackgroundView
{
	private const string DECOMBINE_IDLE = "alt_idle";

	private ICombiner combiner;
	private bool hasSetUp;

	public bool Combined { get; private set; }
	public System.Action CombinerLoaded { get { return TroopContainer.TroopLoaded; } set { TroopContainer.TroopLoaded = value; } }
	public bool IsCombinerLoaded { get { return TroopContainer.loadedTroop != null; } }

	public bool IsTransforming { get { return TroopContainer.IsTransforming; } }

	/// <summary>
	/// Return singleton instance cast to CombinerLabView.
	/// </summary>
	/// <value>The instance as combiner view.</value>
	public static CombinerLabView InstanceAsCombinerView
	{
		get { return Instance as CombinerLabView; }
	}

	private string animationToPlay;

	/// <summary>
	/// Returns appropriate string to play setup animation based on whether animation has already been played, and
	/// whether the combiner should be combined in background.
	/// </summary>
	/// <value>The combiner setup animation.</value>
	public string CombinerSetupAnimation
	{
		get
		{
			// The last combine or uncombine trigger is replayed only while no setup has completed
			// yet; after that the combiner's own background state decides.
			if (!hasSetUp && !string.IsNullOrEmpty(animationToPlay))
			{
				return animationToPlay;
			}

			return !combiner.ShouldBeCombinedInBackground ? "uncombined" : "combined";
		}
	}

	/// <summary>
	/// Set the combiner and whether it is locked/unlocked.
	/// </summary>
	/// <param name="combiner">Combiner.</param>
	/// <param name="isLocked">If set to <c>true</c> is locked.</param>
	public void SetCombiner(ICombiner combiner, bool isLocked)
	{
		// Handlers are unhooked from the previous combiner before the field is replaced, otherwise
		// its events would still reach this view.
		HideMinions();
		DetachFromCombiner();
		this.combiner = combiner;

		// Runs before hasSetUp is set, so the setup animation may still be the last recorded
		// trigger.
		TroopContainer.Setup(new CombinerEntity3DView(combiner.LevelTemplate), isLocked, false, false, false, CombinerSetupAnimation);

		Combined = combiner.ShouldBeCombinedInBackground;
		hasSetUp = true;
		SetNearClipPlane();
		AttachToCombiner();
	}

	/// <summary>
	/// Sets the near clip plane.
	/// </summary>
	private void SetNearClipPlane()
	{
		if (Camera != null && combiner != null && combiner.IdentityTemplate != null)
		{
			// Locked or unlockable combiners always use the joined clip plane, whatever the
			// current form.
			if (combiner.UnlockStatus == Combiner.UnlockState.Locked || combiner.UnlockStatus == Combiner.UnlockState.CanBeUnlocked)
			{
				Camera.nearClipPlane = combiner.IdentityTemplate.nearClippingPlane;
			}
			else
			{
				Camera.nearClipPlane = Combined ? combiner.IdentityTemplate.nearClippingPlane : combiner.IdentityTemplate.nearClippingPlaneAlt;
			}
		}
	}

	/// <summary>
	/// Raises the destroy event.
	/// </summary>
	private void OnDestroy()
	{
		DetachFromCombiner();
	}

	/// <summary>
	/// Attaches to combiner.
	/// </summary>
	private void AttachToCombiner()
	{
		if (combiner != null)
		{
			combiner.BackgroundCombine += HandleBackgroundCombine;
			combiner.BackgroundDecombine += HandleBackgroundDecombine;
		}
	}

	/// <summary>
	/// Detaches from combiner.
	/// </summary>
	private void DetachFromCombiner()
	{
		if (combiner != null)
		{
			combiner.BackgroundCombine -= HandleBackgroundCombine;
			combiner.BackgroundDecombine -= HandleBackgroundDecombine;
		}
	}

	/// <summary>
	/// Handles the background combine.
	/// </summary>
	private void HandleBackgroundCombine()
	{
		Session.Instance.StartCoroutine(DelayBackgroundCombine());
	}

	/// <summary>
	/// Waits for the next frame before doing a background combine.
	/// </summary>
	/// <returns>The background combine.</returns>
	private IEnumerator DelayBackgroundCombine()
	{
		// Waiting one frame defers the combine until after the event that raised it has finished;
		// the coroutine runs on the session object so it survives this view being destroyed.
		yield return null;

		// Unity's overloaded bool check is false once this view is destroyed, so a combine queued
		// before destruction is dropped.
		if (this)
		{
			Combine();
		}
	}

	/// <summary>
	/// Handles the background decombine.
	/// </summary>
	private void HandleBackgroundDecombine()
	{
		Session.Instance.StartCoroutine(DelayBackgroundDecombine());
	}

	/// <summary>
	/// Waits for the next frame before doing a background decombine.
	/// </summary>
	/// <returns>The background decombine.</returns>
	private IEnumerator DelayBackgroundDecombine()
	{
		yield return null;

		// Same destroyed-view guard as the delayed combine.
		if (this)
		{
			Decombine();
		}
	}

	/// <summary>
	/// Combine this instance.
	/// </summary>
	public void Combine()
	{
		Combined = true;
		// Combining sets the clip plane at once, unlike separating, which waits for the idle
		// animation.
		SetNearClipPlane();
		animationToPlay = "combine";
		TroopContainer.SetAnimationTrigger(animationToPlay);
	}

	/// <summary>
	/// Decombine this instance.
	/// </summary>
	public void Decombine()
	{
		Combined = false;
		animationToPlay = "uncombine";
		TroopContainer.SetAnimationTrigger(animationToPlay);
		StartCoroutine(SetDecombineClipping());
	}

	/// <summary>
	/// Waits until the decombined idle animation plays, then sets the camera's near clip plane
	/// for the decombined combiner.
	/// </summary>
	/// <returns>The decombine clipping.</returns>
	private IEnumerator SetDecombineClipping()
	{
		// Polled once per frame with no timeout; the clip plane is set only after the separated
		// idle is actually playing, so the camera does not clip the model while the separation
		// animation is still running. Locked combiners keep the joined plane.
		while (!TroopContainer.IsAnimationPlaying(DECOMBINE_IDLE))
		{
			yield return null;
		}

		SetNearClipPlane();
	}

	/// <summary>
	/// If not currently transforming, toggle whether the combiner is combined or decombined.
	/// </summary>
	public void TryToggleCombineDecombine()
	{
		// Toggles are ignored mid-transformation, so a second request during an animation is
		// dropped rather than queued.
		if (!TroopContainer.IsTransforming)
		{
			if (Combined)
			{
				Decombine();
			}
			else
			{
				Combine();
			}
		}
	}

	/// <summary>
	/// Update the state of the combiner background visuals.
	/// </summary>
	public void UpdateState()
	{
		if (this && combiner != null)
		{
			// If there is no combiner visible, or its a non holo visible combiner that needs to be holo
			if (!TroopContainer.HasTroop || (!combiner.ShouldBeHolographicInBackground && TroopContainer.IsHoloShaderAndLocked))
			{
				// Show combiner background visuals that are unlocked
				SetTroop(new CombinerEntity3DView(combiner.LevelTemplate), combiner.ShouldBeHolographicInBackground, combiner.ShouldBeCombinedInBackground ? "combined" : "uncombined");
				// Kept in step with the rebuilt model's starting animation.
				Combined = combiner.ShouldBeCombinedInBackground;
			}
		}
	}
}
