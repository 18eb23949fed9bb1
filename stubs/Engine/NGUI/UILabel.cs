// Stand-in for NGUI's UILabel: a text widget. Nothing is drawn. Not NGUI.
public class UILabel : UIWidget
{
	public string text { get; set; }

	public int fontSize { get; set; }
}
