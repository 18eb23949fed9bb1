// Stand-in for the Unity engine's YieldInstruction. Not Unity.
namespace UnityEngine
{
	public class YieldInstruction
	{
	}
}
