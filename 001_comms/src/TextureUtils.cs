using UnityEngine;

public static class TextureUtils
{
	/// <summary>
	/// A new texture the background's size: the overlay, stretched over it, laid on top by its
	/// alpha.
	/// </summary>
	public static Texture2D CombineTextures(Texture2D background, Texture2D overlay)
	{
		Color[] under = background.GetPixels();
		Color[] over = Stretch(overlay, background.width, background.height);
		for (int i = 0; i < under.Length; i++)
		{
			Color b = under[i], o = over[i];
			float a = o.a + b.a * (1f - o.a);
			under[i] = a <= 0f ? new Color(0f, 0f, 0f, 0f) : new Color(
				(o.r * o.a + b.r * b.a * (1f - o.a)) / a,
				(o.g * o.a + b.g * b.a * (1f - o.a)) / a,
				(o.b * o.a + b.b * b.a * (1f - o.a)) / a,
				a);
		}
		Texture2D combined = new Texture2D(background.width, background.height, TextureFormat.ARGB32, false);
		combined.SetPixels(under);
		combined.Apply(false, false);
		return combined;
	}

	/// <summary>
	/// The texture's pixels stretched (nearest pixel) to the size.
	/// </summary>
	public static Color[] Stretch(Texture2D texture, int width, int height)
	{
		Color[] source = texture.GetPixels();
		Color[] stretched = new Color[width * height];
		for (int y = 0; y < height; y++)
		{
			for (int x = 0; x < width; x++)
			{
				stretched[y * width + x] = source[y * texture.height / height * texture.width + x * texture.width / width];
			}
		}
		return stretched;
	}
}
