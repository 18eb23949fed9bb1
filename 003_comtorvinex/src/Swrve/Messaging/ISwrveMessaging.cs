/*
 * Declares two listener contracts. One is notified with a message format as it shows and
 * dismisses. The other is handed triggered messages and asked to dismiss the current one.
 */
namespace Swrve.Messaging
{
	public interface ISwrveMessageListener
	{
		void OnShow(SwrveMessageFormat format);
		void OnShowing(SwrveMessageFormat format);
		void OnDismiss(SwrveMessageFormat format);
	}

	public interface ISwrveTriggeredMessageListener
	{
		void OnMessageTriggered(SwrveMessage message);

		void DismissCurrentMessage();
	}
}
