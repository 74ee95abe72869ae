// Stand-in for the runtime's font face (Uno.Content.Fonts.FontFace): the font file's name and
// bytes. Nothing is rasterized.
namespace Uno.Content.Fonts
{
	public class FontFace
	{
		public string Name { get; private set; }
		public byte[] Data { get; private set; }

		public FontFace(string name, byte[] data)
		{
			Name = name;
			Data = data;
		}
	}
}
