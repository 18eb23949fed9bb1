using UnityEngine;

/// <summary>
/// The world view's camera rig: the engine camera it drives.
/// </summary>
public class IsoCamera : MonoBehaviour
{
	public Camera theCamera;
}
