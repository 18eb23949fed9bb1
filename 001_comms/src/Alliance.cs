using System.Collections.Generic;

/// <summary>
/// The player's alliance: its members.
/// </summary>
public class Alliance
{
	public readonly List<AllianceMember> Members = new List<AllianceMember>();
}
