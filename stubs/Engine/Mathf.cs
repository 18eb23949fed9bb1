// Stand-in for the Unity engine's Mathf: float arithmetic. Not Unity.
namespace UnityEngine
{
	public static class Mathf
	{
		public static float Round(float f) { return (float)System.Math.Round(f); }

		public static float Max(float a, float b) { return a > b ? a : b; }

		public static int Max(int a, int b) { return a > b ? a : b; }
	}
}
