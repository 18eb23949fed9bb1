// Stand-in for the Unity engine's GUILayoutOption. Not Unity.
namespace UnityEngine
{
	public sealed class GUILayoutOption
	{
	}
}
