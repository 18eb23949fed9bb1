using System.Collections.Generic;

/// <summary>
/// The player's alliance: its chat, in the order the lines came.
/// </summary>
public class Alliance
{
	public readonly List<ChatNotification> Chat = new List<ChatNotification>();
}
