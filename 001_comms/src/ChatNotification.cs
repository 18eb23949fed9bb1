using System;

using com.torvinex.wolf.config;

/// <summary>
/// A line a notification puts in the alliance chat, with the avatar of the player it is about.
/// </summary>
public class ChatNotification
{
	public string Message { get; private set; }
	public DateTime Timestamp { get; private set; }
	public bool Historic { get; private set; }
	public string Id { get; private set; }
	public PersonalFlag Avatar { get; private set; }

	/// <summary>
	/// Nothing happens while the player has no alliance.
	/// </summary>
	public static void AddToAllianceChat(string message, DateTime timestamp, bool historic, string id, PersonalFlag avatar)
	{
		if (!Session.HasProfile || Session.Instance.Profile.Alliance == null)
		{
			return;
		}
		ChatNotification line = new ChatNotification { Message = message, Timestamp = timestamp, Historic = historic, Id = id, Avatar = avatar };
		Session.Instance.Profile.Alliance.Chat.Add(line);
	}
}
