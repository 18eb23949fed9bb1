// Stand-in for the Unity engine's TextureWrapMode: how a texture is sampled past its edges. Not
// Unity.
namespace UnityEngine
{
	public enum TextureWrapMode
	{
		Repeat,
		Clamp
	}
}
