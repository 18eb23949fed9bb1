namespace Valkyrie.VPaint
{
    /// <summary>
    /// Identity comparison is done through IsEqualTo, not reference equality.
    /// </summary>
    public interface IVPaintIdentifier
	{
		//Compares 2 obj's ids and returns true if they are the same or false otherwise.
		bool IsEqualTo(IVPaintIdentifier obj);
	}
}
