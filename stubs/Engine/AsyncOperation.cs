// Stand-in for the Unity engine's AsyncOperation: a load a coroutine can wait on. The stand-in's
// loads finish at once, so a coroutine yielding one goes on next frame. Not Unity.
namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}
}
