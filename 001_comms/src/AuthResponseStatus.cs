/// <summary>
/// Outcome of an auth response: accepted, or not authorised.
/// </summary>
public enum AuthResponseStatus
{
    OK,
    NOT_AUTHORISED
}
