using com.torvinex.wolf.config;
using raksha;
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
    public static string AddXQuantityToString(string text, int quantity, bool omitSingle = true, bool spaced = true)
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

    /// <summary>
    /// The troop or combiner level shown. Nothing is drawn, so locked, the technique level and the
    /// joined form change nothing.
    /// </summary>
    public RakshaItem Template { get; private set; }

    public void SetTemplate(TroopTemplate troop, bool locked, int techniqueLevel)
    {
        Template = troop;
    }

    public void SetTemplate(CombinerLevelTemplate combinerLevel, bool locked, bool combined)
    {
        Template = combinerLevel;
    }
}
