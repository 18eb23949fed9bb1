/// <summary>
/// What the player is doing, such as looking at the canvas or fighting a battle.
/// </summary>
public abstract class ClientContext
{
}
