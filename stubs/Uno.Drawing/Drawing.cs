// Stand-in for the runtime's 2D drawing (Uno.Drawing): nothing is rasterized; each shape drawn is
// recorded as a line of text in Recorder.Draws, in drawing order.
namespace Uno.Drawing
{
	public class Brush
	{
	}

	public static class Recorder
	{
		public static readonly System.Collections.Generic.List<string> Draws = new System.Collections.Generic.List<string>();

		internal static void Add(string shape, Float2 position, Float2 size, string what)
		{
			Draws.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} at ({1}) size ({2}) {3}", shape, position, size, what));
		}
	}

	public static class RoundedRectangle
	{
		/// <summary>
		/// cornerRadius goes unused in this stub, whereas the runtime rounds the drawn shape's
		/// corners by it.
		/// </summary>
		public static void Draw(Float2 position, Float2 size, Brush brush, float cornerRadius)
		{
			Recorder.Add("RoundedRectangle", position, size, "brush");
		}

		public static void Draw(Float2 position, Float2 size, Float4 color, float cornerRadius)
		{
			Recorder.Add("RoundedRectangle", position, size, "color (" + color + ")");
		}
	}

	public static class ImageRectangle
	{
		public static void Draw(Float2 position, Float2 size, Float2 uvMin, Float2 uvMax, Brush brush)
		{
			Recorder.Add("ImageRectangle", position, size, "uv (" + uvMin + ") to (" + uvMax + ")");
		}
	}

	public static class Scale9Rectangle
	{
		public static void Draw(Float2 position, Float2 size, Float2 textureSize, Brush brush, Float4 margin)
		{
			Recorder.Add("Scale9Rectangle", position, size, "margin (" + margin + ")");
		}
	}
}
