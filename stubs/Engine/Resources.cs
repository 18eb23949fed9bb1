// Stand-in for the Unity engine's Resources: loads a file of the "Resources" folder in the game's
// data by its path without the extension, as a TextAsset; a path with no such file gives null.
// Not Unity.
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		public static Object Load(string path)
		{
			string file = Path.Combine(Application.dataPath, "Resources", path);
			string folder = Path.GetDirectoryName(file);
			if (!Directory.Exists(folder)) return null;
			foreach (string found in Directory.GetFiles(folder, Path.GetFileName(file) + ".*"))
			{
				return new TextAsset { name = Path.GetFileName(path), bytes = File.ReadAllBytes(found) };
			}
			return null;
		}
	}
}
