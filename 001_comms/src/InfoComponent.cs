using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

/// <summary>
/// The player's switches (named flags the game and the server set) and personal flag.
/// </summary>
public class InfoComponent : IPlayerComponent
{
	private readonly HashSet<string> switches = new HashSet<string>();

	/// <summary>
	/// Raised when the switches have been replaced from a PlayerTO.
	/// </summary>
	public event Action SwitchesChanged;

	public PersonalFlag Flag { get; private set; }

	public bool HasSwitch(string switchId)
	{
		return switches.Contains(switchId);
	}

	public void SetParent(PlayerProfile profile)
	{
	}

	public void PopulateToTO(PlayerTO to)
	{
		to.switches = switches.ToArray();
		to.flag = Flag;
	}

	public void PopulateFromTO(PlayerTO to)
	{
		switches.Clear();
		switches.UnionWith(to.switches);
		Flag = to.flag ?? new PersonalFlag();
	}

	public void FinishedPopulatingFromTo()
	{
		if (SwitchesChanged != null)
		{
			SwitchesChanged();
		}
	}

	public void Dispose()
	{
		SwitchesChanged = null;
	}
}
