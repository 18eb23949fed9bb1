// Stand-in for the Unity engine's TextureFormat: the stand-in keeps every texture as Colors, so the
// format is not used. Not Unity.
namespace UnityEngine
{
	public enum TextureFormat
	{
		ARGB32
	}
}
