// Stand-in for the Unity engine's WaitForEndOfFrame: nothing is drawn, so a coroutine yielding it
// goes on next frame. Not Unity.
namespace UnityEngine
{
	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}
}
