// Stand-in for the Unity engine's Texture: an image's size and how it is sampled past its edges.
// Not Unity.
namespace UnityEngine
{
	public class Texture : Object
	{
		public int width { get; protected set; }

		public int height { get; protected set; }

		public TextureWrapMode wrapMode { get; set; }
	}
}
