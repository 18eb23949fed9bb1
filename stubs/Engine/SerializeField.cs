// Stand-in for the Unity engine's SerializeField attribute: marks a field the editor fills in; no
// editor or scene file fills it here. Not Unity.
namespace UnityEngine
{
	[System.AttributeUsage(System.AttributeTargets.Field)]
	public sealed class SerializeField : System.Attribute
	{
	}
}
