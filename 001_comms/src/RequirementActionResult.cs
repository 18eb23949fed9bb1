/// <summary>
/// The outcome of acting on a requirement: it now holds, or the player cancelled.
/// </summary>
public class RequirementActionResult
{
    public bool Success { get; set; }
    public bool Cancelled { get; set; }
}
