/*
 * Hosts one child element, Content, and forwards measuring, arranging, hit testing, updating,
 * style invalidation and drawing to it alongside the Control behaviour. Two alignment style
 * properties act as defaults for the child: the Content setter copies them only where the child
 * has no alignment of its own, while setting the properties pushes them onto the child through
 * their validators. The Text style property is a shortcut whose validator makes Content a
 * TextBlock holding the string, or clears Content when the text is null.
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
    public class ContentControl: global::Uno.UI.Control
    {
        /// <summary>
        /// Backing field for Content; change it only through the setter so OnRemoved and OnAdded
        /// stay paired.
        /// </summary>
        Element _content;
        [global::Uno.Designer.DesignerName(@"Horizontal content alignment")]
        [global::Uno.Designer.Extension()]
        [global::Uno.Designer.Group(@"Content")]
        static public global::Uno.Styling.StyleProperty<global::Uno.UI.ContentControl, HorizontalAlignment> HorizontalContentAlignmentProperty;
        [global::Uno.Designer.DesignerName(@"Vertical content alignment")]
        [global::Uno.Designer.Group(@"Content")]
        [global::Uno.Designer.Extension()]
        static public global::Uno.Styling.StyleProperty<global::Uno.UI.ContentControl, VerticalAlignment> VerticalContentAlignmentProperty;
        [global::Uno.Designer.Group(@"Content")]
        [global::Uno.Designer.DesignerName(@"Text")]
        [global::Uno.Designer.Extension()]
        static public global::Uno.Styling.StyleProperty<global::Uno.UI.ContentControl, string> TextProperty;
        [global::Uno.Designer.Primary()]
        [global::Uno.Designer.Group(@"Content")]
        public Element Content
        {
            [global::Uno.Designer.Group(@"Content")]
            [global::Uno.Designer.Primary()]
            get
            {
                return _content;
            }
            [global::Uno.Designer.Primary()]
            [global::Uno.Designer.Group(@"Content")]
            set
            {
                {
                    // Swapping content detaches the old child before attaching the new one, so an
                    // element is never registered with this control twice.
                    // Assigning the same element again returns here, so OnRemoved and OnAdded are
                    // not called for an unchanged child.
                    if (value == _content)
                        return;
                    if (_content == null)
                    {
                    }
                    else
                        _content.OnRemoved(this);
                    _content = value;
                    if (_content == null)
                        return;
                    // Only alignment the child has not set itself is filled in from this control,
                    // so an explicit child alignment survives being attached.
                    if (!_content.HasValue<global::Uno.UI.Element, global::Uno.UI.HorizontalAlignment>(global::Uno.UI.Element.HorizontalAlignmentProperty))
                        _content.HorizontalAlignment = HorizontalContentAlignment;
                    if (!_content.HasValue<global::Uno.UI.Element, global::Uno.UI.VerticalAlignment>(global::Uno.UI.Element.VerticalAlignmentProperty))
                        _content.VerticalAlignment = VerticalContentAlignment;
                    // Attached last, once the alignment is in place.
                    _content.OnAdded(this);
                }
            }
        }
        [global::Uno.Designer.Hide()]
        public HorizontalAlignment HorizontalContentAlignment
        {
            [global::Uno.Designer.Hide()]
            get
            {
                return GetValue<global::Uno.UI.ContentControl, global::Uno.UI.HorizontalAlignment>(HorizontalContentAlignmentProperty);
            }
        }
        [global::Uno.Designer.Hide()]
        public VerticalAlignment VerticalContentAlignment
        {
            [global::Uno.Designer.Hide()]
            get
            {
                return GetValue<global::Uno.UI.ContentControl, global::Uno.UI.VerticalAlignment>(VerticalContentAlignmentProperty);
            }
            [global::Uno.Designer.Hide()]
            set
            {
                {
                    SetValue<global::Uno.UI.ContentControl, global::Uno.UI.VerticalAlignment>(VerticalContentAlignmentProperty, value);
                }
            }
        }
        [global::Uno.Designer.Hide()]
        public string Text
        {
            [global::Uno.Designer.Hide()]
            get
            {
                return GetValue<global::Uno.UI.ContentControl, string>(TextProperty);
            }
            [global::Uno.Designer.Hide()]
            set
            {
                {
                    SetValue<global::Uno.UI.ContentControl, string>(TextProperty, value);
                }
            }
        }
        /// <summary>
        /// Runs when the horizontal content alignment is set: the value is accepted unchanged and
        /// also written to the current child, overriding any alignment the child set itself.
        /// </summary>
        static HorizontalAlignment ValidateContentAlignment(global::Uno.UI.ContentControl control, HorizontalAlignment v)
        {
            if (control.Content == null)
            {
            }
            else
                control.Content.HorizontalAlignment = v;
            return v;
        }

        /// <summary>
        /// Vertical counterpart of the validator above.
        /// </summary>
        static VerticalAlignment ValidateContentAlignment(global::Uno.UI.ContentControl control, VerticalAlignment v)
        {
            if (control.Content == null)
            {
            }
            else
                control.Content.VerticalAlignment = v;
            return v;
        }

        /// <summary>
        /// New non-null text is written into a TextBlock child, creating one if the child is
        /// anything else. Text equal to the current value leaves the child alone; null removes the
        /// child entirely.
        /// </summary>
        static string ValidateText(global::Uno.UI.ContentControl c, string text)
        {
            if (text != null)
            {
                if (text != c.Text)
                {
                    // An existing TextBlock is kept, so its other settings survive when only the
                    // text changes.
                    if (c.Content is global::Uno.UI.TextBlock == false)
                        c.Content = new global::Uno.UI.TextBlock();
                    (c.Content as global::Uno.UI.TextBlock).Text = text;
                }
            }

            if (text == null)
                c.Content = null;
            return text;
        }

        /// <summary>
        /// With content, the desired size is the child's desired size including its margin, passed
        /// through ApplyMinSize; without content the base measure is used.
        /// </summary>
        protected override global::Uno.Float2 MeasureOverride(global::Uno.Float2 availableSize, MeasureFlags flags)
        {
            if (Content == null)
            {
            }
            else
            {
                Content.Measure(availableSize, flags);
                return ApplyMinSize(availableSize, Content.DesiredSizeWithMargin, flags);
            }

            return base.MeasureOverride(availableSize, flags);
        }

        /// <summary>
        /// The child is tested before this control's own hit test.
        /// </summary>
        public override void HitTest(HitTestArgs args)
        {
            if (Content == null)
            {
            }
            else
                Content.HitTest(args);
            base.HitTest(args);
        }

        protected override global::Uno.Float2 ArrangeOverride(global::Uno.Float2 size)
        {
            if (Content == null)
            {
            }
            else
            {
                // Padding X and Y shift the child in from its current position, and all four
                // components shrink it: with DesiredSize 100 by 40, padding (4, 2, 4, 2) and the
                // child at (0, 0), it is arranged at (4, 2) with size 92 by 36.
                var c = Content;
                var px = Content.Position;
                var pad = Padding;
                var lo = px + new global::Uno.Float2(pad.X, pad.Y);
                var ds = DesiredSize;
                var s = ds - new global::Uno.Float2(pad.X, pad.Y);
                c.Arrange(lo, s - new global::Uno.Float2(pad.Z, pad.W));
            }

            return base.ArrangeOverride(size);
        }

        /// <summary>
        /// Forwards the per-frame update to the child only; with no child nothing runs.
        /// </summary>
        protected internal override void OnUpdate()
        {
            if (Content == null)
                return;
            Content.OnUpdate();
        }

        protected internal override void OnFixedUpdate()
        {
            if (Content == null)
                return;
            Content.OnFixedUpdate();
        }

        public override void InvalidateStyle()
        {
            // Invalidates this control's style, then the child's, so a style change reaches the
            // child too.
            base.InvalidateStyle();
            if (Content == null)
                return;
            Content.InvalidateStyle();
        }

        protected override void OnDraw(Float2 origin)
        {
            // Base drawing comes first, so the child is drawn on top of it.
            base.OnDraw(origin);
            if (Content == null)
                return;
            Content.Draw(origin);
        }

        static ContentControl()
        {
            _TypeInit();
        }

        static new public void _TypeInit()
        {
            // Both alignments default to Stretch and Text to null; each property is paired with
            // the validator above that keeps the child in step.
            HorizontalContentAlignmentProperty = new global::Uno.Styling.StyleProperty<global::Uno.UI.ContentControl, HorizontalAlignment>(HorizontalAlignment.Stretch, ValidateContentAlignment, global::Uno.Styling.PropertyFlags.None);
            VerticalContentAlignmentProperty = new global::Uno.Styling.StyleProperty<global::Uno.UI.ContentControl, VerticalAlignment>(VerticalAlignment.Stretch, ValidateContentAlignment, global::Uno.Styling.PropertyFlags.None);
            TextProperty = new global::Uno.Styling.StyleProperty<global::Uno.UI.ContentControl, string>(null, ValidateText, global::Uno.Styling.PropertyFlags.None);
        }

        public ContentControl()
        {
        }
    }

}
