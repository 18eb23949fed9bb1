using com.torvinex.wolf.config;
using UnityEngine;

/// <summary>
/// A widget showing a config sprite: the sprite and the image loaded for it (null when its art is
/// missing). Nothing is drawn.
/// </summary>
public class UIScalingSprite : UIWidget
{
	public ScalingSprite Sprite { get; private set; }

	public Object Image { get; private set; }

	public void SetSprite(ScalingSprite sprite, Object image)
	{
		Sprite = sprite;
		Image = image;
	}
}
