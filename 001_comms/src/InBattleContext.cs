/// <summary>
/// The player is in a battle.
/// </summary>
public class InBattleContext : ClientContext
{
}
