/// <summary>
/// Result of trying to deploy something to a world.
/// </summary>
public enum TryDeployResult
{
    /// <summary>
    /// Success is 0, the default value of an unset field.
    /// </summary>
    Success,
    FailGeneric,
    FailStunned,
}
