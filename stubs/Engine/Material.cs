// Stand-in for the Unity engine's Material: a shader's settings. There is no graphics card, so
// no shader runs and the stand-in holds nothing. Not Unity.
namespace UnityEngine
{
	public class Material : Object
	{
	}
}
