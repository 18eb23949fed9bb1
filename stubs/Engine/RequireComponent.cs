// Stand-in for the Unity engine's RequireComponent attribute: names the components a behaviour
// needs on its object; AddComponent adds the one named when the object has none. Not Unity.
namespace UnityEngine
{
	[System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : System.Attribute
	{
		internal readonly System.Type requiredComponent;

		public RequireComponent(System.Type requiredComponent)
		{
			this.requiredComponent = requiredComponent;
		}
	}
}
