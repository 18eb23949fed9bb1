// Stand-in for the Unity engine's Resources: loads a file of the "Resources" folder in the game's
// data by its path without the extension: an ".asset" file as the asset it describes (AssetFile),
// a ".png" file as a Texture2D, any other as a TextAsset; a path with no such file gives null.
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
				if (found.EndsWith(".asset")) return AssetFile.Read(File.ReadAllText(found), Path.GetFileName(path));
				if (found.EndsWith(".png"))
				{
					Texture2D texture = new Texture2D(2, 2) { name = Path.GetFileName(path) };
					texture.LoadImage(File.ReadAllBytes(found));
					return texture;
				}
				return new TextAsset { name = Path.GetFileName(path), bytes = File.ReadAllBytes(found) };
			}
			return null;
		}

		/// <summary>
		/// Nothing is cached by the stand-in, so there is nothing to unload.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets()
		{
			return new AsyncOperation { isDone = true };
		}
	}
}
