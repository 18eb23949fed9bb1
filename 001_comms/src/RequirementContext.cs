/// <summary>
/// What a requirement is evaluated against: the player's profile.
/// </summary>
public class RequirementContext
{
    public PlayerProfile Profile { get; private set; }

    public RequirementContext(PlayerProfile profile)
    {
        Profile = profile;
    }
}
