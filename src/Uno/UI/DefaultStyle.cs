/*
 * Supplies built-in style values for the standard controls. Evaluate first tries a branch for the
 * object's control kind, checked in a fixed else-if order so at most one branch runs, then falls
 * back to a font and font size shared by every Control; anything not matched returns NoValue. The
 * fonts and a shared Style instance are created once in the static initializer.
 */
using global::Uno;
using global::Uno.Content.Fonts;
using global::Uno.Styling;
using global::Uno.UI;
using global::Uno.UI.Primitives;
using global::Uno.UI;
namespace Uno.UI
{
    public class DefaultStyle: global::Uno.Styling.Style
    {
        public static FontFace LightText;
        public static FontFace SemiBoldText;
        public static Style Style;
        public override object Evaluate(Styleable obj, object property)
        {
            // Objects that are not elements get no defaults at all.
            if (obj is Element == false)
            {
            }
            else
            {
                // Each branch returns as soon as the property matches; an unmatched property drops
                // out of the chain into the Control fallback below.
                if (obj is Button)
                {
                    if (property != Element.HeightProperty)
                    {
                    }
                    else
                        return 30f;
                    if (property != Element.ColorProperty)
                    {
                    }
                    else
                        return new Float4(0.2f, 0.2f, 0.25f, 0.7f);
                    if (property != Element.MarginProperty)
                    {
                    }
                    else
                        return new global::Uno.Float4(6);
                }
                else if (obj is Slider)
                {
                    // Slider's own font wins over the fallback: FontProperty on a Slider returns
                    // SemiBoldText, while on a Button it falls through to LightText.
                    if (property != Element.FontProperty)
                    {
                    }
                    else
                        return SemiBoldText;
                    if (property != Element.FontSizeProperty)
                    {
                    }
                    else
                        return 16f;
                    if (property != Element.ColorProperty)
                    {
                    }
                    else
                        return new Float4(0.2f, 0.2f, 0.25f, 0.7f);
                    if (property != Element.HeightProperty)
                    {
                    }
                    else
                        return 30f;
                    if (property != Element.MarginProperty)
                    {
                    }
                    else
                        return new global::Uno.Float4(6);
                }
                else if (obj is global::Uno.UI.Primitives.Thumb)
                {
                    // Thumb sets only its colour; its other properties reach the Control fallback
                    // only if Thumb is a Control.
                    if (property != Element.ColorProperty)
                    {
                    }
                    else
                        return new Float4(1, 1, 1, 0.7f);
                }
                else if (obj is CheckBox)
                {
                    // CheckBox is the only kind here given a default width as well as a height.
                    if (property != Element.WidthProperty)
                    {
                    }
                    else
                        return 30f;
                    if (property != Element.HeightProperty)
                    {
                    }
                    else
                        return 30f;
                    if (property != Element.ColorProperty)
                    {
                    }
                    else
                        return new Float4(0.2f, 0.2f, 0.25f, 0.7f);
                    if (property != Element.MarginProperty)
                    {
                    }
                    else
                        return new global::Uno.Float4(6);
                }
                else if (obj is TextBox)
                {
                    if (property != Element.HeightProperty)
                    {
                    }
                    else
                        return 30f;
                    if (property != Element.ColorProperty)
                    {
                    }
                    else
                        return new Float4(0.2f, 0.2f, 0.25f, 0.7f);
                    if (property != Element.MarginProperty)
                    {
                    }
                    else
                        return new global::Uno.Float4(6);
                }
                else if (obj is ScrollViewer)
                {
                    // ScrollViewer overrides only the margin, to zero on all sides.
                    if (property != Element.MarginProperty)
                    {
                    }
                    else
                        return new Float4(0);
                }

                // Shared fallback for every Control, including those matched above: LightText at
                // size 16.
                if (obj is Control == false)
                {
                }
                else
                {
                    if (property != Element.FontProperty)
                    {
                    }
                    else
                        return LightText;
                    if (property != Element.FontSizeProperty)
                    {
                    }
                    else
                        return 16f;
                }
            }

            return global::Uno.Styling.Style.NoValue;
        }

        static DefaultStyle()
        {
            _TypeInit();
        }

        static new public void _TypeInit()
        {
            // Fonts are fetched from the bundle registry by index and cast to FontFace, so an
            // entry of another type throws during type initialisation.
            LightText = (FontFace)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(1);
            SemiBoldText = (FontFace)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(0);
            // Single shared instance, built when DefaultStyle is first used.
            Style = new global::Uno.UI.DefaultStyle();
        }

        public DefaultStyle()
        {
        }
    }

}
