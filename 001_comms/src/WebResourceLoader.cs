using System.IO;
using UnityEngine;

/// <summary>
/// Serves the debug web service's files (the ApeLink front end) from the "web" folder of the
/// game's data; a path with no such file gives null.
/// </summary>
public class WebResourceLoader : MonoBehaviour
{
	public byte[] Load(string path)
	{
		string file = Path.Combine(Application.dataPath, "web", path);
		return File.Exists(file) ? File.ReadAllBytes(file) : null;
	}
}
