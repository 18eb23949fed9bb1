/*
 * Lists four outcomes; NoError is 0, so a default-initialized value means no error.
 */
namespace Swrve.Helpers
{
	public enum WwwDeducedError
	{
		NoError,
		NetworkError,
		ApplicationErrorHeader,
		ApplicationErrorBody
	}
}
