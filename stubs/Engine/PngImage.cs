// Not a Unity type: decodes PNG for Texture2D.LoadImage (8 bits a channel, grey, grey with alpha,
// RGB or RGBA, not interlaced), into Colors with rows from the bottom. Anything else gives null.
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	internal static class PngImage
	{
		internal static Color[] Decode(byte[] data, out int width, out int height)
		{
			width = height = 0;
			byte[] signature = { 137, 80, 78, 71, 13, 10, 26, 10 };
			if (data == null || data.Length < 8) return null;
			for (int i = 0; i < 8; i++) if (data[i] != signature[i]) return null;
			int channels = 0;
			MemoryStream compressed = new MemoryStream();
			for (int at = 8; at + 8 <= data.Length;)
			{
				int length = BigEndian(data, at);
				string type = System.Text.Encoding.ASCII.GetString(data, at + 4, 4);
				int body = at + 8;
				if (type == "IHDR")
				{
					width = BigEndian(data, body);
					height = BigEndian(data, body + 4);
					int colorType = data[body + 9];
					// Colour type 3, a palette image, maps to 0 channels and gives null here,
					// though Unity's LoadImage decodes paletted PNGs. So does any bit depth other
					// than 8, such as 16, which Unity also reads.
					channels = colorType == 0 ? 1 : colorType == 4 ? 2 : colorType == 2 ? 3 : colorType == 6 ? 4 : 0;
					if (data[body + 8] != 8 || data[body + 12] != 0 || channels == 0) return null;
				}
				else if (type == "IDAT") compressed.Write(data, body, length);
				else if (type == "IEND") break;
				at = body + length + 4;
			}
			if (channels == 0) return null;
			int stride = width * channels;
			byte[] raw = new byte[(stride + 1) * height];
			compressed.Position = 0;
			using (ZLibStream inflate = new ZLibStream(compressed, CompressionMode.Decompress))
			{
				int read = 0;
				for (int n; read < raw.Length && (n = inflate.Read(raw, read, raw.Length - read)) > 0;) read += n;
			}
			byte[] rows = new byte[stride * height];
			for (int y = 0; y < height; y++)
			{
				int filter = raw[y * (stride + 1)];
				for (int x = 0; x < stride; x++)
				{
					int value = raw[y * (stride + 1) + 1 + x];
					int left = x >= channels ? rows[y * stride + x - channels] : 0;
					int up = y > 0 ? rows[(y - 1) * stride + x] : 0;
					int upLeft = x >= channels && y > 0 ? rows[(y - 1) * stride + x - channels] : 0;
					if (filter == 1) value += left;
					else if (filter == 2) value += up;
					else if (filter == 3) value += (left + up) / 2;
					else if (filter == 4) value += Paeth(left, up, upLeft);
					rows[y * stride + x] = (byte)value;
				}
			}
			Color[] pixels = new Color[width * height];
			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					int p = (height - 1 - y) * stride + x * channels;
					float grey = rows[p] / 255f;
					pixels[y * width + x] = channels < 3
						? new Color(grey, grey, grey, channels == 2 ? rows[p + 1] / 255f : 1f)
						: new Color(grey, rows[p + 1] / 255f, rows[p + 2] / 255f, channels == 4 ? rows[p + 3] / 255f : 1f);
				}
			}
			return pixels;
		}

		private static int BigEndian(byte[] data, int at)
		{
			return (data[at] << 24) | (data[at + 1] << 16) | (data[at + 2] << 8) | data[at + 3];
		}

		private static int Paeth(int a, int b, int c)
		{
			int p = a + b - c, pa = System.Math.Abs(p - a), pb = System.Math.Abs(p - b), pc = System.Math.Abs(p - c);
			return pa <= pb && pa <= pc ? a : pb <= pc ? b : c;
		}
	}
}
