// Stand-in for the Unity engine's immediate-mode GUI: there is no screen, so nothing is drawn and
// no button is pressed. Not Unity.
namespace UnityEngine
{
	public static class GUI
	{
		public static void Label(Rect position, string text, string style)
		{
		}

		public static bool Button(Rect position, string text)
		{
			return false;
		}
	}
}
