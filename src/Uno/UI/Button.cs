/*
 * Button is a ClickControl that differs only in centring its content by default and in a ToString
 * that prefers its text.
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
    public class Button: global::Uno.UI.ClickControl
    {
        /// <summary>
        /// Class defaults: horizontal and vertical content alignment become Center, and any other
        /// property returns NoValue.
        /// </summary>
        protected override object GetClassDefaultValue(global::Uno.Styling.IStyleProperty property)
        {
            if (property != global::Uno.UI.ContentControl.HorizontalContentAlignmentProperty)
            {
            }
            else
                return HorizontalAlignment.Center;
            if (property != global::Uno.UI.ContentControl.VerticalContentAlignmentProperty)
            {
            }
            else
                return VerticalAlignment.Center;
            return global::Uno.Styling.Style.NoValue;
        }

        public override string ToString()
        {
            // Falls back to the base string when Text is null.
            return Text ?? base.ToString();
        }

        public Button()
        {
        }
    }

}
