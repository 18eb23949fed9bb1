// Stand-in for the Unity engine's Debug log: writes to the console and raises
// Application.logMessageReceived; an exception thrown in a message or a coroutine step is logged as
// the engine logs it ("Type: message" with the exception's stack trace). Not Unity.
namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
			Application.Raise(message, LogType.Log);
		}

		public static void Log(object message, Object context)
		{
			Log(message);
		}

		public static void LogWarning(object message)
		{
			System.Console.WriteLine("Warning: " + message);
			Application.Raise(message, LogType.Warning);
		}

		public static void LogError(object message)
		{
			System.Console.Error.WriteLine("Error: " + message);
			Application.Raise(message, LogType.Error);
		}

		internal static void LogException(System.Exception exception)
		{
			System.Console.Error.WriteLine("Exception: " + exception);
			Application.Raise(exception.GetType().Name + ": " + exception.Message, LogType.Exception, exception.StackTrace);
		}
	}
}
