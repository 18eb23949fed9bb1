// Stand-in for the Unity engine's HideInInspector attribute: hides a field in the editor, which
// this stand-in has not. Not Unity.
namespace UnityEngine
{
	[System.AttributeUsage(System.AttributeTargets.Field)]
	public sealed class HideInInspector : System.Attribute
	{
	}
}
