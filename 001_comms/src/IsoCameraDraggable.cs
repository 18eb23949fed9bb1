using UnityEngine;

using com.torvinex.wolf.config;

/// <summary>
/// Marks whether the user can pan the camera.
/// </summary>
public delegate bool IsoCameraDraggable();
