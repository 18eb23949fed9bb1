// Stand-in for NGUI's UITexture: a widget showing a texture. Nothing is drawn. Not NGUI.
using UnityEngine;

public class UITexture : UIWidget
{
	public Texture mainTexture { get; set; }
}
