// Stand-in for the Unity engine's RequireComponent attribute: names the components a behaviour
// needs on its object; the editor adds them, no editor runs here. Not Unity.
namespace UnityEngine
{
	[System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : System.Attribute
	{
		public RequireComponent(System.Type requiredComponent)
		{
		}
	}
}
