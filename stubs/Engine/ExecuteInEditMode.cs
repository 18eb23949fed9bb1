// Stand-in for the Unity engine's ExecuteInEditMode attribute: the behaviour also runs in the
// editor; there is no editor here. Not Unity.
namespace UnityEngine
{
	[System.AttributeUsage(System.AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : System.Attribute
	{
	}
}
