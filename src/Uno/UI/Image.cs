/*
 * Draws one texture over the element's area: stretched to fill it, sliced as a nine-patch using a
 * margin, or drawn unscaled. The texture, the margin and the mode are style properties whose
 * defaults are set in _TypeInit. Measuring uses the texture's pixel size, or MinWidth and
 * MinHeight when there is no texture, and applies it only along axes where a minimum is requested.
 */
#region Imports
using Uno.Drawing;
using Uno.Graphics;
using Uno.Scenes;
using Uno.Styling;
#endregion

namespace Uno.UI
{

    [Designer.Spawns("texture2D", "Texture")]
    public class Image : Element
    {
        [Designer.DesignerName("Texture"), Designer.Group("Image"), Designer.Extension]
        public static StyleProperty<Image, Texture2D> TextureProperty;
        [Designer.Extension, Designer.Group("Image")]
        public static StyleProperty<Image, Float4> Scale9MarginProperty;
        [Designer.Extension, Designer.Group("Image"), Designer.DesignerName("Stretch mode")]
        public static StyleProperty<Image, StretchMode> StretchModeProperty;

        /// <summary>
        /// Gets the texture in this Image.
        /// </summary>
        [Designer.Hide]
        public Texture2D Texture { [Designer.Hide] get { return this.GetValue<Image, Texture2D>(TextureProperty); } }
        /// <summary>
        /// Gets the scale9 margin in this Image.
        /// </summary>
        [Designer.Hide]
        public Float4 Scale9Margin { [Designer.Hide] get { return this.GetValue<Image, Float4>(Scale9MarginProperty); } }
        /// <summary>
        /// Gets the stretch mode in this Image.
        /// </summary>
        [Designer.Hide]
        public StretchMode StretchMode { [Designer.Hide] get { return this.GetValue<Image, StretchMode>(StretchModeProperty); } }
        /// <summary>
        /// Along an axis flagged for minimum size, the result is the texture size; along any other
        /// axis the element takes all the available space. Example: a 64×32 texture, 300×200
        /// available and only UseMinimumHorizontal set give 64×200.
        /// </summary>
        protected override Float2 MeasureOverride(Float2 availableSize, MeasureFlags flags)
        {
            Float2 s = new Float2(MinWidth, MinHeight);
            if (Texture != null)
                s = Texture.Size;
            if ((flags & MeasureFlags.UseMinimumHorizontal) == MeasureFlags.UseMinimumHorizontal)
                availableSize.X = s.X;
            if ((flags & MeasureFlags.UseMinimumVertical) == MeasureFlags.UseMinimumVertical)
                availableSize.Y = s.Y;
            return availableSize;
        }

        protected override void OnDraw(Float2 origin)
        {
            if (Texture == null)
                return;
            Brush brush = GetReadyBrush();
            if(brush == null)
            {
                return;
            }
            brush.TargetTexture = Texture;
            var stretch = StretchMode;
            if(StretchMode.Fill == stretch)
            {
                ImageRectangle.Draw(origin, ActualSize, Float2.Zero, Float2.One, brush);
            }
            else if(StretchMode.Scale9 == stretch)
            {
                Scale9Rectangle.Draw(origin, ActualSize, Texture.Size, brush, Scale9Margin);
            }
            else if(StretchMode.None == stretch)
            {
                // Texture coordinates run from zero to ActualSize / Texture.Size, which is one
                // texel per unit of size. For a 128×64 element and a 64×64 texture they reach (2,
                // 1).
                ImageRectangle.Draw(origin, ActualSize, Float2.Zero, ActualSize / Texture.Size, brush);
            }
            else
            {
                throw new System.Exception("Unknown stretch mode");
            }
        }

        static Image()
        {
            _TypeInit();
        }

        public static void _TypeInit()
        {
            Image.TextureProperty = new StyleProperty<Image, Texture2D>(default(Texture2D), PropertyFlags.None);
            // The default nine-patch margin is 10 on all four sides, and the default mode is Fill.
            Image.Scale9MarginProperty = new StyleProperty<Image, Float4>(new Float4(10), PropertyFlags.None);
            Image.StretchModeProperty = new StyleProperty<Image, StretchMode>(Uno.UI.StretchMode.Fill, PropertyFlags.None);
        }
    }
}
