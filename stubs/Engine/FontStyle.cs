// Stand-in for the Unity engine's FontStyle. Not Unity.
namespace UnityEngine
{
	public enum FontStyle
	{
		Normal,
		Bold
	}
}
