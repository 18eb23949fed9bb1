using System.Collections.Generic;

/// <summary>
/// The player's alliance: its members, and its chat in the order the lines came.
/// </summary>
public class Alliance
{
	public readonly List<AllianceMember> Members = new List<AllianceMember>();

	public readonly List<ChatNotification> Chat = new List<ChatNotification>();
}
