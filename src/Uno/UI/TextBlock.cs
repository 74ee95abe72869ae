/*
 * Measures and draws a string with the shared FontManager renderer, optionally word-wrapped and
 * aligned left, centre or right. EnsureFont picks a bitmap font at the font size times the
 * element's absolute zoom, and it invalidates layout and visuals when that zoom changes. Text is
 * measured in pixels and divided by the cached zoom to get element units. MeasureOverride fills
 * wrappedLines, and OnDraw then draws those lines one by one, so wrapped text shows the lines from
 * the latest measure pass.
 */
#region Imports
using System;
using Uno.Collections;
using Uno.Content.Fonts;
using Uno.Drawing;
using Uno.Graphics;
using Uno.Scenes;
using Uno.Styling;
#endregion

namespace Uno.UI
{
    public class TextBlock : Element
    {
        #region Properties

        [Designer.DesignerName("Text"), Designer.Extension, Designer.Group("Style")]
        public static StyleProperty<TextBlock, string> TextProperty;
        [Designer.DesignerName("Text alignment"), Designer.Extension, Designer.Group("Style")]
        public static StyleProperty<TextBlock, HorizontalAlignment> TextAlignmentProperty;
        [Designer.Extension, Designer.DesignerName("Wrap text")]
        public static StyleProperty<TextBlock, bool> IsTextWrapEnabledProperty;

        [Designer.Hide]
        public string Text
        {
            [Designer.Hide]
            get { return this.GetValue<TextBlock, string>(TextProperty); }
            [Designer.Hide]
            set { this.SetValue<TextBlock, string>(TextProperty, value); }
        }
        [Designer.Hide]
        public HorizontalAlignment TextAlignment
        {
            [Designer.Hide]
            get { return this.GetValue<TextBlock, HorizontalAlignment>(TextAlignmentProperty); }
            [Designer.Hide]
            set { this.SetValue<TextBlock, HorizontalAlignment>(TextAlignmentProperty, value); }
        }
        [Designer.Hide]
        public bool IsTextWrapEnabled
        {
            [Designer.Hide]
            get { return this.GetValue<TextBlock, bool>(IsTextWrapEnabledProperty); }
            [Designer.Hide]
            set { this.SetValue<TextBlock, bool>(IsTextWrapEnabledProperty, value); }
        }
        #endregion

        #region State

        bool isLayoutDirty;
        /// <summary>
        /// The AbsoluteZoom that EnsureFont last saw, starting at 1. Pixel measurements are divided
        /// by it to get element units.
        /// </summary>
        float cachedMultiplier;
        float clampedFontSize;
        BitmapFont bitmapFont;
        float lineHeight;
        /// <summary>
        /// Vertical offset in pixels added to each line's drawing position: the line height minus
        /// the font's descender.
        /// </summary>
        float lineOffsetY;
        /// <summary>
        /// Lines produced by the latest MeasureOverride with wrapping on; OnDraw reuses them
        /// instead of wrapping again.
        /// </summary>
        List<string> wrappedLines;
        #endregion

        #region Public methods

        /// <summary>
        /// Line height converted from pixels at the current zoom back to element units. EnsureFont
        /// runs first so that both values match the same zoom.
        /// </summary>
        public float GetLineHeightVirtual()
        {
            EnsureFont();
            return lineHeight / cachedMultiplier;
        }

        /// <summary>
        /// Returns the size in pixels at the current zoom, or zero for null.
        /// </summary>
        public Float2 MeasureString(string s)
        {
            if (s == null)
                return Float2.Zero;
            EnsureFont();
            FontManager.Renderer.Begin(bitmapFont);
            Float2 size = FontManager.Renderer.MeasureString(s);
            FontManager.Renderer.End();
            return size;
        }

        /// <summary>
        /// MeasureString runs before the division, so EnsureFont has already refreshed
        /// cachedMultiplier.
        /// </summary>
        public Float2 MeasureStringVirtual(string s)
        {
            return MeasureString(s) / cachedMultiplier;
        }

        /// <summary>
        /// Returns the index of the character boundary nearest x, in element units: the first i
        /// where x lies left of the middle of character i. Example: with characters 10 wide, x = 14
        /// fails at i = 0 (14 &lt; 5 is false) and succeeds at i = 1 (14 &lt; 15), giving 1. Null
        /// text gives 0, and an x past the middle of the last character gives Text.Length.
        /// </summary>
        public int GetTextPosVirtual(float x)
        {
            if (Text == null)
                return 0;
            for (int i = 0; i < Text.Length; i++)
            {
                if (x < MeasureStringVirtual(Text.Substring(0, i)).X + MeasureStringVirtual(Text.Substring(i, 1)).X / 2)
                    return i;
            }
            return Text.Length;
        }
        #endregion

        protected override Float2 MeasureOverride(Float2 availableSize, MeasureFlags flags)
        {
            float width = 0, height = 0;
            EnsureFont();
            if (Font != null && Text != null)
            {
                wrappedLines.Clear();
                FontManager.Renderer.Begin(bitmapFont);
                if (IsTextWrapEnabled)
                {
                    // When the element is sized to its content, a bound of 1E6 replaces the
                    // available size so that it does not limit the wrap.
                    if ((flags & MeasureFlags.UseMinimumHorizontal) == MeasureFlags.UseMinimumHorizontal)
                        availableSize.X = 1E6f;
                    if ((flags & MeasureFlags.UseMinimumVertical) == MeasureFlags.UseMinimumVertical)
                        availableSize.Y = 1E6f;
                    int ignore = 0;
                    float ignoreF = 0;
                    // The wrap width is given in pixels: the available size times the zoom,
                    // rounded up. Each resulting line is measured in pixels and converted back;
                    // the widths take their maximum and the heights add up.
                    FontManager.Renderer.WordWrap(Text, Math.Ceil(availableSize * cachedMultiplier),
                        0, ref ignoreF, 0, ref ignore, wrappedLines);
                    foreach (string line in wrappedLines)
                    {
                        Float2 size = Math.Ceil(FontManager.Renderer.MeasureString(line)) / cachedMultiplier;
                        width = Math.Max(width, size.X);
                        height += size.Y;
                    }
                }
                else
                {
                    Float2 size = Math.Ceil(FontManager.Renderer.MeasureString(Text)) / cachedMultiplier;
                    width = size.X;
                    height = size.Y;
                }
                FontManager.Renderer.End();
            }
            return Math.Ceil(new Float2(width,height));
        }

        protected override void OnDraw(Float2 origin)
        {
            if (Font == null || Text == null || Text.Length == 0)
                return;
            EnsureFont();

            // Grows the shared renderer before Begin, because growing replaces the instance that
            // FontManager.Renderer returns.
            FontManager.EnsureRendererCapacity(Text.Length);

            FontManager.Renderer.Begin(bitmapFont);
            FontManager.Renderer.Color = ForegroundColor;
            if (IsTextWrapEnabled)
            {
                float yOffset = 0;
                // Lines stack downward by their rounded pixel heights. yOffset stays in pixels,
                // and DrawLine adds it after scaling.
                foreach (string line in wrappedLines)
                {
                    Float2 dim = Math.Ceil(FontManager.Renderer.MeasureString(line));                    
                    DrawLine(line, origin, yOffset, dim);
                    yOffset += dim.Y;
                }
            }
            else
            {
                Float2 dim = Math.Ceil(FontManager.Renderer.MeasureString(Text));
                DrawLine(Text, origin, 0, dim);
            }            
            FontManager.Renderer.End();
        }

        private void DrawLine(string text, Float2 origin, float yOffset, Float2 dim)
        {
            var res = Context.ResolutionMultiplier;
            float offsX = 0;
            // Left alignment, and any other value, keeps offsX at zero.
            switch (TextAlignment)
            {
                case HorizontalAlignment.Center:
                    // The line is centred within the element. For example, an ActualSize.X of 100
                    // and a line 60 pixels wide at zoom 1 give an offset of 20.
                    offsX = (ActualSize.X - dim.X / res) / 2;
                    break;
                case HorizontalAlignment.Right:
                    offsX = ActualSize.X - dim.X / res;
                    break;
            }

            // The position is scaled by the resolution multiplier and snapped to whole pixels;
            // yOffset and lineOffsetY are in pixels already. X rounds to nearest, and Y is
            // shifted up half a pixel before flooring.
            Float2 pos = new Float2(
                Math.Floor((origin.X + offsX) * res + .5f),
                Math.Floor(origin.Y * res + yOffset + lineOffsetY - .5f));
            FontManager.Renderer.WriteString(pos, text);
        }

        private void EnsureFont()
        {
            if (AbsoluteZoom != cachedMultiplier)
            {
                InvalidateLayout();
                InvalidateVisual();
                cachedMultiplier = AbsoluteZoom;
            }
            if (Font == null)
                return;
            // The font size is clamped to 4–100 before the zoom is applied. For example, FontSize
            // 2 at zoom 2 gives size 8, and FontSize 120 at zoom 1 gives 100.
            clampedFontSize = Math.Clamp(FontSize, 4.0f, 100.0f) * AbsoluteZoom;
            bitmapFont = FontManager.GetBitmapFont(Font, clampedFontSize);
            FontManager.Renderer.Begin(bitmapFont);
            lineHeight = Font.GetLineHeight(clampedFontSize);
            lineOffsetY = lineHeight - Font.GetDescender(clampedFontSize);
            FontManager.Renderer.End();
        }

        static TextBlock()
        {
            _TypeInit();
        }

        public static void _TypeInit()
        {
            TextBlock.TextProperty = new StyleProperty<TextBlock, string>(default(string), PropertyFlags.None);
            // Text alignment is flagged Inherit, and text wrapping is on by default.
            TextBlock.TextAlignmentProperty = new StyleProperty<TextBlock, HorizontalAlignment>(Uno.UI.HorizontalAlignment.Left, PropertyFlags.Inherit);
            TextBlock.IsTextWrapEnabledProperty = new StyleProperty<TextBlock, bool>(true, PropertyFlags.None);
        }

        public TextBlock()
        {
            // wrappedLines is created here because MeasureOverride clears it before each measure.
            isLayoutDirty = true;
            cachedMultiplier = 1;
            wrappedLines = new List<string>();
        }
    }
}
