/*
 * Declares hooks that take a message format or a button; four return nothing, and one reports
 * whether a format counts as dismissed.
 */
using UnityEngine;

namespace Swrve.Messaging
{
	public interface ISwrveMessageAnimator
	{
		void InitMessage(SwrveMessageFormat format);
		void AnimateMessage(SwrveMessageFormat format);
		void AnimateButton(SwrveButton button);
		void AnimateButtonPressed(SwrveButton button);
		bool IsMessageDismissed(SwrveMessageFormat format);
	}
}
