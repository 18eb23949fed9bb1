/// <summary>
/// Kinds of floating combat text, by faction, building or entity healing.
/// </summary>
public enum CombatTextType
{
    Autobot,
    Decepticon,
    Building,
    EntityHeal
}
