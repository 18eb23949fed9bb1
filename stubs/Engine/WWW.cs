// Stand-in for the Unity engine's WWW: only its URL escaping (spaces become '+'). Not Unity.
namespace UnityEngine
{
	public class WWW
	{
		public static string EscapeURL(string s)
		{
			return System.Net.WebUtility.UrlEncode(s);
		}
	}
}
