// Not a Unity type: the Android device behind the stand-in's Java bridge (AndroidJavaClass). It
// answers the Java calls the game makes, on this machine's files: the shader-cache plugin
// (com.unity3d.util.ShaderCache) counts and deletes the files in a folder.
using System.IO;

namespace UnityEngine
{
	public static class AndroidDevice
	{
		internal static object CallStatic(string className, string methodName, object[] args)
		{
			if (className == "com.unity3d.util.ShaderCache")
			{
				string path = (string)args[0];
				if (methodName == "GetFilesAtPath") return CountFiles(path);
				if (methodName == "DeleteFilesAtPath")
				{
					if (Directory.Exists(path))
					{
						foreach (string file in Directory.GetFiles(path, "*", SearchOption.AllDirectories)) File.Delete(file);
					}
					return CountFiles(path) == 0 ? "true" : "false";
				}
			}
			throw new System.NotSupportedException("No Java method " + className + "." + methodName + " on this device");
		}

		private static int CountFiles(string path)
		{
			return Directory.Exists(path) ? Directory.GetFiles(path, "*", SearchOption.AllDirectories).Length : 0;
		}
	}
}
