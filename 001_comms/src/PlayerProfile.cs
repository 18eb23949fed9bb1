/// <summary>
/// The player's profile, held by the Session.
/// </summary>
public class PlayerProfile
{
}
