// Stand-in for the Unity engine's SystemInfo: describes the machine the program runs on. Not Unity.
namespace UnityEngine
{
	public static class SystemInfo
	{
		public static string deviceModel { get { return System.Runtime.InteropServices.RuntimeInformation.OSDescription; } }

		public static DeviceType deviceType { get { return DeviceType.Desktop; } }

		public static string deviceUniqueIdentifier { get { return System.Environment.MachineName; } }

		public static string operatingSystem { get { return System.Runtime.InteropServices.RuntimeInformation.OSDescription; } }

		public static string deviceName { get { return System.Environment.MachineName; } }

		public static int systemMemorySize { get { return (int)(System.GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / 1048576); } }

		/// <summary>
		/// These are fixed values here, whereas Unity reports the graphics card's memory and API.
		/// </summary>
		public static int graphicsMemorySize { get { return 0; } }

		public static string graphicsDeviceVersion { get { return "none"; } }
	}
}
