using UnityEngine;

/// <summary>
/// An entity that's clickable / hold-clickable.
/// Mana bar clicking usually translates to this.
/// </summary>
public interface EntityInteractable
{
	/// <summary>
	/// Returns whether the press was taken by the entity's canvas view.
	/// </summary>
	bool PressedOnCanvasView();
}
