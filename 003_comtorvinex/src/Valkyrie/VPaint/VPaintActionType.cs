/*
 * Lists six adjustment kinds numbered 0 to 5, with HueShift pinned at 0 and the rest counting up.
 */
namespace Valkyrie.VPaint
{
	public enum VPaintActionType
    {
		HueShift = 0,
		Saturation,
		Brightness,
		OpacityAdjustment,
		Contrast,
		TintColor
	}
}
