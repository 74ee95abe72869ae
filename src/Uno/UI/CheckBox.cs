/*
 * Draws a check box as a rounded square inset from its bounds when checked, unless an Appearance
 * element is set and takes over drawing.
 */
using global::Uno;
using global::Uno.Content.Fonts;
using global::Uno.Drawing;
using global::Uno.Graphics;
using global::Uno.Scenes;
using global::Uno.UI;
using global::Uno.UI.Primitives;
using global::Uno.Drawing;
using global::Uno.Graphics;
using global::Uno.UI;
namespace Uno.UI
{
    public class CheckBox: global::Uno.UI.CheckControl
    {
        protected override void OnDraw(global::Uno.Float2 origin)
        {
            if (Appearance != null)
            {
            }
            else
            {
                base.OnDraw(origin);
                // The inset is an eighth of the size: at 32 by 32, d is 4 and the filled square is
                // 24 by 24 at origin plus 4.
                var d = ActualSize / 8;
                if (IsChecked)
                    global::Uno.Drawing.RoundedRectangle.Draw(global::Uno.Math.Round(origin + d), ActualSize - d * 2, ForegroundColor, 0);
                return;
            }

            base.OnDraw(origin);
        }

        public CheckBox()
        {
        }
    }

}
