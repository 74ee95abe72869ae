/*
 * Extends the drawing brush with two get/set references, a target UI element and a target texture,
 * which this class itself never reads; the constructor does nothing.
 */
using global::Uno;
using global::Uno.Content.Fonts;
using global::Uno.Graphics;
using global::Uno.Scenes;
using global::Uno.Designer;
using global::Uno.Runtime.Implementation;
using global::Uno.Runtime.Implementation.Internal;
using global::Uno.UI;
using global::Uno.UI.Primitives;
namespace Uno.UI
{
    public class Brush: global::Uno.Drawing.Brush
    {
        /// <summary>
        /// Backing field only; the property neither validates nor reacts to assignment.
        /// </summary>
        private Element _TargetElement;
        public global::Uno.UI.Element TargetElement
        {
            get { return _TargetElement; }
            set { _TargetElement = value; }
        }
        private Texture2D _TargetTexture;
        public global::Uno.Graphics.Texture2D TargetTexture
        {
            get { return _TargetTexture; }
            set { _TargetTexture = value; }
        }
        public Brush()
        {
        }
    }

}
