// Stand-in for the Swrve SDK's SwrveLog: the SDK's log lines, handed to OnLog. Not the SDK.
namespace SwrveUnity
{
	public static class SwrveLog
	{
		public enum SwrveLogType
		{
			debug,
			warning,
			error
		}

		public delegate void SwrveLogEventHandler(SwrveLogType type, object message, string tag);

		public static event SwrveLogEventHandler OnLog;
	}
}
