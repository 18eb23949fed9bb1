/// <summary>
/// The codes the engine-log triage reports its errors under, numbered as in ErrorCodes.
/// </summary>
public enum ErrorCode
{
	LogCrash = ErrorCodes.HardCrash,
	LogEglError = ErrorCodes.EGL_Error
}
