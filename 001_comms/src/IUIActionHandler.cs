/// <summary>
/// Interface for events triggered on dialogs.
/// </summary>
public interface IUIActionHandler {

    /// <summary>
    /// Closes this dialog without redirecting to a scene.
    /// </summary>
    void Close();

}
