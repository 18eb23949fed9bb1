// Stand-in for the Unity engine's Camera: where it looks from and its lens; nothing is rendered.
// Not Unity.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float depth;

		public float nearClipPlane = 0.3f;

		public float fieldOfView = 60f;
	}
}
