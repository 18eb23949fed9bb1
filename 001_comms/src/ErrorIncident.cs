/// <summary>
/// One error raised through App.Errors: its code, its message and what kind of problem it is.
/// </summary>
public class ErrorIncident
{
	public readonly int ErrorCode;
	public readonly string ErrorMessage;
	public bool LogAsError = true;
	public bool RelatedToAppIntegrity;
	public bool RelatedToWriteProblem;

	public ErrorIncident(int errorCode, string errorMessage = null)
	{
		ErrorCode = errorCode;
		ErrorMessage = errorMessage;
	}
}
