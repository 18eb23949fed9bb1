using UnityEngine;

/// <summary>
/// The loading-screen transition: Show fades it in and keeps it up until every lock it handed out
/// is released, then it fades out. Nothing is drawn; State follows game time.
/// </summary>
public static class Transition
{
	private const float FadeSeconds = 0.25f;

	private static int locks;

	private static float fadeEnd;

	private static float progress;

	public class Lock
	{
		private bool released;

		public void Release()
		{
			if (released) return;
			released = true;
			if (--locks == 0) fadeEnd = Time.time + FadeSeconds;
		}
	}

	public static TransitionState State
	{
		get
		{
			if (locks > 0) return Time.time < fadeEnd ? TransitionState.FadingIn : TransitionState.FadedIn;
			return Time.time < fadeEnd ? TransitionState.FadingOut : TransitionState.FadedOut;
		}
	}

	/// <summary>
	/// The loading bar's fill, from 0 to 1.
	/// </summary>
	public static void SetProgress(float value)
	{
		progress = value;
	}

	public static Lock Show(TransitionType type)
	{
		if (locks++ == 0) fadeEnd = Time.time + FadeSeconds;
		return new Lock();
	}
}
