// Stand-in for the SAScreenRecording plugin (the device's native screen recorder): this machine
// has no recorder, so it cannot record unless a caller (a test) says it can.
namespace SAScreenRecording
{
	public static class ScreenRecording
	{
		public static bool CanRecordScreen { get; set; }
	}
}
