// Stand-in for the Unity engine's DeviceType. Not Unity.
namespace UnityEngine
{
	public enum DeviceType
	{
		Desktop
	}
}
