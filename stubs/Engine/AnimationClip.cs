// Stand-in for the Unity engine's AnimationClip: a named clip of a length in seconds. Not Unity.
namespace UnityEngine
{
	public class AnimationClip : Object
	{
		public float length;
	}
}
