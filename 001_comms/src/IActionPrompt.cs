/// <summary>
/// Prompt driven by an ActionSequence: set, repopulate and close it, and query its state, including
/// whether it blocks deployment.
/// </summary>
public interface IActionPrompt
{
    void Set(ActionSequence sequence);
    bool TryRepopulate(ActionSequence sequence);
    void Close();
    bool BlocksDeployment();
    bool IsValid();
    bool GetsClosedByContextInvalidation();
    bool IsClosed();
}
