// Stand-in for the Unity engine's Random: System.Random underneath. Not Unity.
namespace UnityEngine
{
	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		/// <summary>
		/// An int from min up to, not including, max.
		/// </summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}
}
