// Stand-in for NGUI's UILabel: the text a label shows and its font size; nothing is drawn.
public class UILabel : UIWidget
{
	public string text;

	public int fontSize;
}
