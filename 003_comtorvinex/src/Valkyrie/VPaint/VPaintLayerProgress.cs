using System;

namespace Valkyrie.VPaint
{
	/// <summary>
	/// VPaint progress struct that includes a reference to the VPaintLayer
	/// </summary>
    public struct VPaintLayerProgress
    {
		/// <summary>
		/// progress is a float value clamped between 0 and 1
		/// </summary>
        public Single progress;
		/// <summary>
		/// message is a human readable string containing a description of the current step of processing the VPaintLayer
		/// </summary>
        public String message;
		/// <summary>
		/// If progress is equal to 1 then result is a finished VPaintLayer
		/// </summary>
		public VPaintLayer result;
    }

	/// <summary>
	/// VPaint progress struct which contains
	/// </summary>
	public struct VPaintProgress
    {
		/// <summary>
		/// progress is a float value clamped between 0 and 1
		/// </summary>
        public Single progress;
		/// <summary>
		/// message is a human readable string containing a description of the current step of processing the VPaintImage
		/// </summary>
        public String message;
    }
}
