// Stand-in for the Unity engine's Texture2D: an image held as real pixels, rows counted from the
// bottom as in the engine. There is no graphics card: Apply uploads nothing and the pixels stay
// readable. LoadImage decodes PNG; other data (JPEG) leaves the texture a blank placeholder. Not
// Unity.
namespace UnityEngine
{
	public class Texture2D : Texture
	{
		private Color[] pixels;

		public Texture2D(int width, int height) : this(width, height, TextureFormat.ARGB32, true)
		{
		}

		public Texture2D(int width, int height, TextureFormat format, bool mipChain)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		public Color[] GetPixels()
		{
			return (Color[])pixels.Clone();
		}

		public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
		{
			Color[] block = new Color[blockWidth * blockHeight];
			for (int row = 0; row < blockHeight; row++)
			{
				System.Array.Copy(pixels, (y + row) * width + x, block, row * blockWidth, blockWidth);
			}
			return block;
		}

		public void SetPixels(Color[] colors)
		{
			if (colors.Length != pixels.Length) throw new System.ArgumentException("SetPixels: " + colors.Length + " colors for " + width + "x" + height);
			colors.CopyTo(pixels, 0);
		}

		public void Apply(bool updateMipmaps, bool makeNoLongerReadable)
		{
		}

		public bool LoadImage(byte[] data)
		{
			int w, h;
			Color[] decoded = PngImage.Decode(data, out w, out h);
			if (decoded == null) return false;
			width = w;
			height = h;
			pixels = decoded;
			return true;
		}
	}
}
