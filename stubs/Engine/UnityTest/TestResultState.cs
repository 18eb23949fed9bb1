// Stand-in for the Unity Test Tools' TestResultState; the game's code only names it.
namespace UnityTest
{
	public enum TestResultState
	{
	}
}
