namespace Valkyrie.VPaint
{
    /// <summary>
    /// VPaint blend modes that are consistent across all supported platforms
    /// </summary>
	public enum VPaintBlendMode
	{
        /// <summary>
        /// Opaque is zero, the default blend mode.
        /// </summary>
        Opaque = 0,
        Additive,
        Multiply,
        Overlay,
	}
}
