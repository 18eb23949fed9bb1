/*
 * Passes the app's temporary cache path to static methods of a Java class. One reports a string
 * result as a flag, and the other returns an int count.
 */
using UnityEngine;

public class CacheReader
{
    public string CleanShaderCache(out bool isEmptyNow)
    {
        string cachePath = Application.temporaryCachePath;
        AndroidJavaClass torvinex = new AndroidJavaClass("com.unity3d.util.ShaderCache");
        string cleanRes = torvinex.CallStatic<string>("DeleteFilesAtPath", cachePath);
        // Any reply other than exactly "true", including null, sets isEmptyNow to false.
        isEmptyNow = cleanRes == "true" ? true : false;
        return cachePath;
    }

    public int CountFilesCached()
    {
        AndroidJavaClass torvinex = new AndroidJavaClass("com.unity3d.util.ShaderCache");
        return torvinex.CallStatic<int>("GetFilesAtPath", Application.temporaryCachePath);
    }
}
