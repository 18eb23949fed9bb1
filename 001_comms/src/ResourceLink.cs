/*
 * A ScriptableObject that holds what a resource loads as: an object reference, a sprite name, JPEG
 * bytes with optional alpha JPEG and wrap mode, or a scene name. All of these fields are hidden in
 * the Inspector.
 */
using System;
using UnityEngine;

public sealed class ResourceLink : ScriptableObject
{
  [HideInInspector]
  public UnityEngine.Object Resource;

  [HideInInspector]
  public string SpriteName;

  [HideInInspector]
  public byte[] JpegData;

  [HideInInspector]
  public byte[] AlphaJpegData;

  [HideInInspector]
  public TextureWrapMode JpegWrapMode;

  [HideInInspector]
  public string SceneName;

  /// <summary>
  /// The extension test ignores case, so ".JPG" and ".Jpeg" both match.
  /// </summary>
  public static bool IsJpeg(string filePath)
  {
    return filePath.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) ||
           filePath.EndsWith(".jpeg", StringComparison.OrdinalIgnoreCase);
  }

  public bool HasJpegData()
  {
    return JpegData != null && JpegData.Length > 0;
  }
}
