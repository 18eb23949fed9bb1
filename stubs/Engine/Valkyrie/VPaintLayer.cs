// Stand-in for the VPaint vertex-painting tool's VPaintLayer; the game's code only names it.
namespace Valkyrie.VPaint
{
	public class VPaintLayer
	{
	}
}
