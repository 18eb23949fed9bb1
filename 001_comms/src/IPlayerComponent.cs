using com.torvinex.wolf.model;


/// <summary>
/// These are the lowest-level parts of a Player's profile.
/// These guys should only concern themselves with managing
/// their internal world; anything else is off-road.
/// </summary>
public interface IPlayerComponent
{
    /// <summary>
    /// Gives the component the profile that owns it.
    /// </summary>
    void SetParent(PlayerProfile profile);
    
    // Copies from internal data structure to the provided to
    void PopulateToTO(PlayerTO to);

    // Copies from provided to to the internal data structure
    void PopulateFromTO(PlayerTO to);

    /// <summary>
    /// Called after every component has been populated from the transfer object.
    /// </summary>
    void FinishedPopulatingFromTo();
    void Dispose();
}
