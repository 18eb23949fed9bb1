// Stand-in for the Unity engine's TextAsset: a text or data file loaded from the resources. Not
// Unity.
namespace UnityEngine
{
	public class TextAsset : Object
	{
		public byte[] bytes { get; internal set; }

		public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
	}
}
