// Stand-in for the Unity engine's ScriptableObject: a data asset of a game class, loaded by
// Resources from its asset file (see AssetFile). Not Unity.
namespace UnityEngine
{
	public class ScriptableObject : Object
	{
	}
}
