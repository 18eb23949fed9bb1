// Stand-in for the Unity engine's GUIStyle: a named style; nothing is drawn. Not Unity.
namespace UnityEngine
{
	public class GUIStyle
	{
		public int fontSize;
		public FontStyle fontStyle;

		public GUIStyle(string name)
		{
		}
	}
}
