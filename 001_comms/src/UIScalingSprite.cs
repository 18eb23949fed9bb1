using com.torvinex.wolf.config;
using UnityEngine;

/// <summary>
/// A widget showing a config sprite with the image loaded for it (null when its art is missing).
/// Nothing is drawn.
/// </summary>
public class UIScalingSprite : UIWidget
{
	public void SetSprite(ScalingSprite sprite, Object image)
	{
	}
}
