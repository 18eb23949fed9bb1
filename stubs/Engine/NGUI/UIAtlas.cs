// Stand-in for NGUI's UIAtlas: a texture with the sprites cut from it, loaded as an asset file
// (its texture's resource path and its sprite list). Nothing is drawn. Not NGUI.
using System.Collections.Generic;

public class UIAtlas : UnityEngine.Object
{
	public UnityEngine.Texture texture;

	public List<UISpriteData> spriteList = new List<UISpriteData>();

	/// <summary>
	/// The sprite of that name, or null.
	/// </summary>
	public UISpriteData GetSprite(string name)
	{
		return spriteList.Find(sprite => sprite.name == name);
	}
}
