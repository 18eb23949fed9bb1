// Stand-in for NGUI's UISpriteData: where a sprite lies in its atlas, in pixels, y counted down
// from the atlas's top. Not NGUI.
public class UISpriteData
{
	public string name;

	public int x;

	public int y;

	public int width;

	public int height;
}
