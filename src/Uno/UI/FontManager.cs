#region Imports
using Uno.Collections;
using Uno.Content.Fonts;
using Uno.Drawing;
using Uno.Graphics;
using Uno.Scenes;
#endregion

namespace Uno.UI
{
    /// <summary>
    /// Responsible for creating and caching <see cref="BitmapFont"/> and
    /// <see cref="TextRenderer"/> instances.
    /// </summary>
    /// <remarks>
    /// The FontManager makes sure that all <see cref="BitmapFont"/> instances
    /// are cached, and caches a single instance of the <see cref="TextRenderer"/> 
    /// class that is shared between all UI elements.
    /// 
    /// In order for the renderer to be fast, the renderer needs to
    /// know the maximum text length that will be rendered in a single begin/end
    /// sequence. This is most easily done by setting the length of a temporary
    /// text that is guaranteed to be longer than any text as the renderer
    /// capacity.
    /// 
    /// The problem with this approach is that it's hard to know whether
    /// the maximum capacity needed has been achieved until all drawing is
    /// done.
    /// 
    /// To remedy this problem, the FontManager doubles the capacity of the 
    /// renderer if a text of higher text capacity than 
    /// the current one is requested.
    /// 
    /// If you are using a shader that renders the text in multiple passes 
    /// you will have to draw the text from start to finish in every pass.
    /// Since the renderer is shared in the UI package, you will have to be
    /// sure that every pass is performed before another text is drawn.
    /// No other text can be drawn until all passes have been performed.
    /// </remarks>
    public static class FontManager
    {
        /// <summary>
        /// Defines a font key for caching.
        /// </summary>
        struct FontKey
        {
            /// <summary>
            /// The font family.
            /// </summary>
            public FontFace FontFace;
            /// <summary>
            /// The font size.
            /// </summary>
            public float Size;

            /// <summary>
            /// Gets the hash code for this <see cref="FontKey"/>.
            /// </summary>
            /// <returns>The hash code.</returns>
            public override int GetHashCode()
            {
                // Size is truncated here, so 12.2 and 12.9 give the same hash code and land in one
                // bucket.
                return FontFace.GetHashCode() + (int) Size;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="FontKey"/> class.
            /// </summary>
            /// <param name="fontFace">The font family.</param>
            /// <param name="size">The font size.</param>
            public FontKey(FontFace fontFace, float size)
            {
                FontFace = fontFace;
                Size = size;
            }
        }

        /// <summary>
        /// Stores the maximum char count available to the renderer.
        /// </summary>
        static int _maxCharCount;
        /// <summary>
        /// Stores the text renderer.
        /// </summary>
        static TextRenderer renderer;

        /// <summary>
        /// Stores a mapping from keys to fonts.
        /// </summary>
        static Dictionary<FontKey, BitmapFont> _bitmapFonts;

        /// <summary>
        /// Gets the shared renderer.
        /// </summary>
        [Designer.Hide]
        public static TextRenderer Renderer { [Designer.Hide] get { return renderer; } }

        /// <summary>
        /// Ensures that the renderer has the specified capacity.
        /// </summary>
        /// <param name="maxCharCount">The number of characters
        /// that should fit into the renderer buffer.</param>
        /// <remarks>
        /// If the maximum char count is less than the specified number,
        /// the renderer is recreated with the larger of double its current
        /// capacity and the specified number.
        /// 
        /// Even if the shader only renders text in one pass (which is assumed
        /// to be 99% of the case), make sure that the specified capacity
        /// is actually big enough to fit the entire text.
        /// 
        /// If you use a multipass shader, be sure to specify the capacity
        /// multiplied with the number of passes.
        /// </remarks>
        public static void EnsureRendererCapacity(int maxCharCount)
        {
            // Capacity only ever grows. From 100, a request for 150 gives max(200, 150) = 200, and
            // a request for 500 gives 500.
            if (maxCharCount > _maxCharCount)
            {
                _maxCharCount = System.Math.Max(_maxCharCount * 2, maxCharCount);
                // The renderer is replaced rather than resized. Code holding an earlier Renderer
                // keeps the smaller old instance, so read Renderer again after this call.
                renderer = new TextRenderer(_maxCharCount, new SpriteFontShader());
            }
        }

        /// <summary>
        /// Gets a font with the specified font face and size.
        /// </summary>
        /// <param name="fontFace">The font family.</param>
        /// <param name="size">The font size.</param>
        /// <returns>The font.</returns>
        public static BitmapFont GetBitmapFont(FontFace fontFace, float size)
        {
            FontKey font = new FontKey(fontFace, size);
            BitmapFont bitmapFont;
            // A font is rendered once per face and size pair and then kept. Entries are never
            // removed, so every distinct size used stays in memory.
            if (!_bitmapFonts.TryGetValue(font, out bitmapFont))
            {
                // Only these characters are rasterized into the sprite font. Characters outside
                // this set are not in the generated font.
                const string CHARS = " !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNOPQRSTUVWXYZÆØÅ[\\]^_`abcdefghijklmnopqrstuvwxyzæøå¨{|}~";
                bitmapFont = fontFace.RenderSpriteFont(size, CHARS);
                _bitmapFonts.Add(font, bitmapFont);
            }
            return bitmapFont;
        }

        static FontManager()
        {
            _TypeInit();
        }

        public static void _TypeInit()
        {
            // This count must equal the capacity passed to the first renderer.
            // EnsureRendererCapacity compares against it.
            _maxCharCount = 100;
            renderer = new TextRenderer(100, new SpriteFontShader());
            _bitmapFonts = new Dictionary<FontKey, BitmapFont>();
        }
    }
}
