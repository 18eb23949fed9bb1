// Not a Unity type: the Android device behind the stand-in's Java bridge (AndroidJavaClass,
// AndroidJavaObject). It answers the Java calls the game makes, on this machine's files:
// - the shader-cache plugin (com.unity3d.util.ShaderCache) counts and deletes the files in a folder;
// - the game's activity (UnityPlayer.currentActivity) tells whether the app holds a permission, and
//   asks the user for permissions, whose answer reaches the game the next frame as the plugin sends
//   it: a message "OnPermit" or "NotPermit" to the object "AndroidPermissionsChecker".
// The device holds every permission (a desktop's storage is open) until SetPermissionResult says
// otherwise.
using System.Collections;
using System.IO;

namespace UnityEngine
{
	public static class AndroidDevice
	{
		private const string Activity = "com.unity3d.player.UnityPlayerActivity";

		private static bool held = true;

		private static bool userGrants = true;

		/// <summary>
		/// What the user answers to permission requests from now on. A refusal also takes back the
		/// permissions held; a grant holds them once the user is asked.
		/// </summary>
		public static void SetPermissionResult(bool granted)
		{
			userGrants = granted;
			if (!granted) held = false;
		}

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

		internal static object GetStatic(string className, string fieldName)
		{
			if (className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity") return new AndroidJavaObject(Activity);
			throw new System.NotSupportedException("No Java field " + className + "." + fieldName + " on this device");
		}

		internal static object Call(string className, string methodName, object[] args)
		{
			if (className == Activity && methodName == "hasPermission") return held;
			if (className == Activity && methodName == "requestPermission")
			{
				if (userGrants) held = true;
				GameObject target = GameObject.Find("AndroidPermissionsChecker");
				MonoBehaviour receiver = target == null ? null : target.GetComponent<MonoBehaviour>();
				if (receiver != null) receiver.StartCoroutine(Send(receiver, userGrants ? "OnPermit" : "NotPermit"));
				return null;
			}
			throw new System.NotSupportedException("No Java method " + className + "." + methodName + " on this device");
		}

		private static IEnumerator Send(MonoBehaviour receiver, string message)
		{
			yield return null;
			receiver.Call(message);
		}

		private static int CountFiles(string path)
		{
			return Directory.Exists(path) ? Directory.GetFiles(path, "*", SearchOption.AllDirectories).Length : 0;
		}
	}
}
