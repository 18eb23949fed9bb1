// Stand-in for the Unity engine's GUILayout: there is no screen, so nothing is drawn. Not Unity.
namespace UnityEngine
{
	public static class GUILayout
	{
		public static void BeginArea(Rect screenRect)
		{
		}

		public static void EndArea()
		{
		}

		public static void Label(string text, params GUILayoutOption[] options)
		{
		}

		public static void Label(string text, GUIStyle style, params GUILayoutOption[] options)
		{
		}

		public static GUILayoutOption Width(float width)
		{
			return new GUILayoutOption();
		}
	}
}
