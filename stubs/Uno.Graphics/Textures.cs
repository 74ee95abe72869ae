// Stand-in for the runtime's GPU textures and render targets (Uno.Graphics). Nothing is drawn into
// them: they hold their size, format and, for loaded images, their pixels.
namespace Uno.Graphics
{
	public class Texture2D
	{
		public Int2 Size { get; private set; }
		public Format Format { get; private set; }
		public byte[] Pixels { get; private set; }

		public Texture2D(Int2 size, Format format)
			: this(size, format, null)
		{
		}

		public Texture2D(Int2 size, Format format, byte[] pixels)
		{
			Size = size;
			Format = format;
			Pixels = pixels;
		}
	}

	public class TextureCube
	{
	}

	/// <summary>Anything that can be drawn into: the window's back buffer or a framebuffer.</summary>
	public class RenderTarget
	{
		public Int2 Size { get; set; }

		public RenderTarget(Int2 size)
		{
			Size = size;
		}
	}

	public class Framebuffer : RenderTarget
	{
		public Texture2D ColorBuffer { get; private set; }
		public Format Format { get; private set; }
		public bool HasDepth { get; private set; }

		public Framebuffer(Int2 size, Format format, bool depth)
			: base(size)
		{
			Format = format;
			HasDepth = depth;
			ColorBuffer = new Texture2D(size, format);
		}
	}
}
