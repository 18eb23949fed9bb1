using UnityEngine;

/// <summary>
/// The portrait panel widget.
/// </summary>
public class PortraitPanelSymbol : MonoBehaviour
{
    /// <summary>
    /// Appends the quantity as "x3" ("Chest x3" when spaced); a quantity of 1 is left off when
    /// omitSingle is set.
    /// </summary>
    public static string AddXQuantityToString(string text, int quantity, bool omitSingle, bool spaced)
    {
        if (omitSingle && quantity == 1)
        {
            return text;
        }
        return text + (spaced ? " x" : "x") + quantity;
    }

    /// <summary>
    /// Keeps the three-dimensional portraits' material loaded.
    /// </summary>
    public static void PreloadThreeDimensionalMaterials()
    {
        ResourceLoader.Instance.Pool.Retain("preload_portrait3d", ResourceLoader.Instance.Load("Materials/Portrait3D"), retainAlways: true);
    }
}
