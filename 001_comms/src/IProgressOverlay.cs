/*
 * Progress overlay contract: finish time, display text and state, a refresh callback, a ready
 * click, and hook setup and removal.
 */
using UnityEngine;

public interface IProgressOverlay
{
	System.DateTime ProgressWillFinishAt { get; }
    System.Action OnNeedRefresh { get; set; }

	string GetDisplayText();
	ProgressState State { get; }
	void OnReadyClicked();
	void SetupHooks();
	void RemoveHooks();
	void ResolveState();
}
