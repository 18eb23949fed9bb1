namespace mset {
	public enum Corner          { TopLeft, TopRight, BottomLeft, BottomRight }
	/// <summary>
	/// The values are base-2 exponents: _16 is 4 since 2^4 is 16, and _1024 is 10.
	/// </summary>
	public enum TexSize         { _16=4, _32, _64, _128, _256, _512, _1024 }
	public enum Quality         { ultra, high, medium, low, custom }
	public enum ColorMode       { RGB8, RGBM8, RGBE8 }
	/// <summary>
	/// The labels are meant to match ColorMode, but there are two labels for three modes, so the
	/// two enums cannot be cast one to one.
	/// </summary>
	public enum ColorModeLabel  { LDR, HDR }																								// label for lightmap inspector; this is meant to match color mode, but it's not yet totally committed
}
