using UnityEngine;

public static class UiMaskBakeUtil
{
	/// <summary>
	/// A copy of the texture whose alpha is multiplied by the mask's, stretched over it; a missing
	/// mask leaves the copy as it is. The material's shader would do this on the graphics card; the
	/// stand-in has none, so it is done on the pixels and the material goes unused.
	/// </summary>
	public static Texture2D ApplyMask(Texture2D texture, Texture2D mask, Material material)
	{
		Color[] pixels = texture.GetPixels();
		if (mask != null)
		{
			Color[] alpha = TextureUtils.Stretch(mask, texture.width, texture.height);
			for (int i = 0; i < pixels.Length; i++)
			{
				pixels[i].a *= alpha[i].a;
			}
		}
		Texture2D baked = new Texture2D(texture.width, texture.height, TextureFormat.ARGB32, false);
		baked.SetPixels(pixels);
		baked.Apply(false, true);
		return baked;
	}
}
