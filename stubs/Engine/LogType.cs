// Stand-in for the Unity engine's LogType: the kind of an engine log message. Not Unity.
namespace UnityEngine
{
	public enum LogType
	{
		Error,
		Assert,
		Warning,
		Log,
		Exception
	}
}
