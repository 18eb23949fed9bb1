/// <summary>
/// Identifies the specific reason an entity is busy,
/// so we know which message to show to the player.
/// </summary>
public enum EntityStatusBusyReason
{
    /// <summary>
    /// Not busy.
    /// </summary>
    NotBusy = 0,
    
    /// <summary>
    /// Busy, but the reason is unknown to the client.
    /// </summary>
    Undefined,
    
    /// <summary>
    /// Busy because the unit is stunned.
    /// </summary>
    Stunned,
}
