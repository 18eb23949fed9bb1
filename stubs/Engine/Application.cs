// Stand-in for the Unity engine's Application: the engine log callback that Debug raises, the
// data folder (the program's own folder, with the cache and persistent folders in it), levels (no
// scene files: a level loads at once and changes nothing) and URLs handed to the system (opened by
// no one here); it always runs as a player, there is no editor. Not Unity.
namespace UnityEngine
{
	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		public static bool isPlaying { get { return true; } }

		public static string dataPath { get { return System.AppContext.BaseDirectory; } }

		public static string temporaryCachePath { get { return System.IO.Directory.CreateDirectory(System.IO.Path.Combine(dataPath, "cache")).FullName; } }

		public static string persistentDataPath { get { return System.IO.Directory.CreateDirectory(System.IO.Path.Combine(dataPath, "persistent")).FullName; } }

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			return new AsyncOperation { isDone = true };
		}

		public static event LogCallback logMessageReceived;

		internal static void Raise(object message, LogType type, string stackTrace = null)
		{
			LogCallback callback = logMessageReceived;
			if (callback != null) callback(string.Empty + message, stackTrace ?? System.Environment.StackTrace, type);
		}

		public static void OpenURL(string url)
		{
		}
	}
}
