using UnityEngine;

/// <summary>
/// Mana display = 
///     [Empty amount of mana]...
///     [Debt amount of mana]...
///     [Displayed amount of mana]
/// </summary>
public interface IManaDisplay
{
    /// <summary>
    /// Gets the displayed mana. The displayed mana = the actual mana + the debt of getting mana.
    /// </summary>
    int GetDisplayedMana();

    /// <summary>
    /// Whether the display is still active and may be updated.
    /// </summary>
    bool IsAlive();
}
