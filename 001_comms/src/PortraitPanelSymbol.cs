using UnityEngine;

/// <summary>
/// A portrait in a panel, flat or three-dimensional. Only the preloading of the three-dimensional
/// portraits' material is in this code.
/// </summary>
public class PortraitPanelSymbol : MonoBehaviour
{
	public static void PreloadThreeDimensionalMaterials()
	{
		ResourceLoader.Instance.Pool.Retain("preload_portrait3d", ResourceLoader.Instance.Load("Materials/Portrait3D"), retainAlways: true);
	}
}
