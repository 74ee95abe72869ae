// Stand-in for the runtime's fonts (Uno.Content.Fonts): no glyphs are rasterized. Metrics come
// from the size alone: every character advances half the size, a line is 1.2 sizes high and the
// descender is a quarter size. Text written is recorded in Uno.Drawing.Recorder.Draws.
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

		public BitmapFont RenderSpriteFont(float size, string characters)
		{
			return new BitmapFont(this, size, characters);
		}

		public float GetLineHeight(float size) { return size * 1.2f; }
		public float GetDescender(float size) { return size * 0.25f; }
	}

	public class BitmapFont
	{
		public FontFace FontFace { get; private set; }
		public float Size { get; private set; }
		public string Characters { get; private set; }

		public BitmapFont(FontFace fontFace, float size, string characters)
		{
			FontFace = fontFace;
			Size = size;
			Characters = characters;
		}
	}

	public class SpriteFontShader
	{
	}

	/// <summary>
	/// Writes text with a bitmap font between Begin and End; at most Capacity characters fit in
	/// one Begin/End.
	/// </summary>
	public class TextRenderer
	{
		BitmapFont _font;
		int _written;

		public int Capacity { get; private set; }
		public Float4 Color { get; set; }

		public TextRenderer(int capacity, SpriteFontShader shader)
		{
			Capacity = capacity;
			Color = new Float4(1);
		}

		public void Begin(BitmapFont font)
		{
			_font = font;
			_written = 0;
		}

		public void End()
		{
			_font = null;
		}

		float Advance { get { return _font.Size * 0.5f; } }
		float LineHeight { get { return _font.FontFace.GetLineHeight(_font.Size); } }

		/// <summary>The widest line's width, and the line height times the number of lines.</summary>
		public Float2 MeasureString(string text)
		{
			var lines = text.Split('\n');
			int widest = 0;
			foreach (var line in lines)
				widest = System.Math.Max(widest, line.Length);
			return new Float2(widest * Advance, lines.Length * LineHeight);
		}

		public void WriteString(Float2 position, string text)
		{
			_written += text.Length;
			if (_written > Capacity)
				throw new System.InvalidOperationException("The text renderer holds " + Capacity + " characters, " + _written + " were written");
			Uno.Drawing.Recorder.Draws.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Text at ({0}) color ({1}) \"{2}\"", position, Color, text));
		}

		/// <summary>
		/// Breaks text into lines no wider than bounds.X, at spaces where it can and inside a word
		/// that is wider on its own; a newline always breaks. The lines are added to lines; lineCount
		/// is set to their number and lastLineWidth to the last one's width. bounds.Y, indent and
		/// firstLine are not used here.
		/// </summary>
		public void WordWrap(string text, Float2 bounds, float indent, ref float lastLineWidth, int firstLine, ref int lineCount, System.Collections.Generic.IList<string> lines)
		{
			int added = 0;
			foreach (var paragraph in text.Split('\n'))
			{
				string line = "";
				foreach (var word in paragraph.Split(' '))
				{
					string candidate = line.Length == 0 ? word : line + " " + word;
					if (MeasureString(candidate).X <= bounds.X || candidate.Length == 0)
					{
						line = candidate;
						continue;
					}
					if (line.Length > 0)
					{
						lines.Add(line);
						added++;
					}
					line = word;
					// A word wider than the bounds is split where it runs over.
					while (line.Length > 1 && MeasureString(line).X > bounds.X)
					{
						int fit = System.Math.Max(1, (int)(bounds.X / Advance));
						lines.Add(line.Substring(0, fit));
						added++;
						line = line.Substring(fit);
					}
				}
				lines.Add(line);
				added++;
			}
			lineCount = added;
			lastLineWidth = MeasureString(lines[lines.Count - 1]).X;
		}
	}
}
