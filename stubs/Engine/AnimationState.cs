// Stand-in for the Unity engine's AnimationState: how far a clip has played. Not Unity.
namespace UnityEngine
{
	public class AnimationState
	{
		public float time;
	}
}
