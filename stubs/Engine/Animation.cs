// Stand-in for the Unity engine's Animation component: the clip set on it plays from that moment
// for its length in game time; nothing is animated. Not Unity.
namespace UnityEngine
{
	public class Animation : Behaviour
	{
		private AnimationClip playing;
		private float startTime;

		public AnimationClip clip
		{
			get { return playing; }
			set { playing = value; startTime = Time.time; }
		}

		public bool isPlaying
		{
			get { return playing != null && Time.time - startTime < playing.length; }
		}

		/// <summary>
		/// The state of the named clip; null when that clip is not on the component.
		/// </summary>
		public AnimationState this[string name]
		{
			get { return playing != null && playing.name == name ? new AnimationState { time = Time.time - startTime } : null; }
		}
	}
}
