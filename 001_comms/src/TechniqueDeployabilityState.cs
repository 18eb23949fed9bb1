/// <summary>
/// Status for a Technique to be deployed
/// </summary>
public enum TechniqueDeployabilityState
{
    /// <summary>
    /// CanDeploy is 0, the default value of an unset field.
    /// </summary>
    CanDeploy,
    WeAreDead,
    WorldMissingOrSaysNo,
    NotEnoughPoints,
    WeAreBusy,
    WeCannotFindATarget,
    WeAreOutOfRange,
    WeCanNotDeployItThere
}
