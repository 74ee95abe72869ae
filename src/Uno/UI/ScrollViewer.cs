/*
 * Scrolls a single child by arranging it at the negated scroll offset, after clamping that offset
 * to the allowed directions and to how far the child overflows the viewer.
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
    public class ScrollViewer: global::Uno.UI.ContentControl
    {
        /// <summary>
        /// Set to Vertical by the constructor; nothing here changes it.
        /// </summary>
        ScrollDirections allowedScrollDirections;
        public ScrollDirections AllowedScrollDirections
        {
            get
            {
                return allowedScrollDirections;
            }
        }
        Float2 scrollPos;
        public Float2 ScrollPosition
        {
            get
            {
                return scrollPos;
            }
            set
            {
                // Stored as given; clamping happens in ArrangeOverride, so out-of-range values are
                // kept but never shown.
                scrollPos = value;
                InvalidateLayout();
            }
        }
        Float2 MaxScroll
        {
            get
            {
                // Overflow per axis, floored at zero: content 300 by 800 in a 300 by 200 viewer
                // gives (0, 600). It reads Content, so it is used only when a child exists.
                return Math.Max(Content.DesiredSize - DesiredSize, new global::Uno.Float2(0));
            }
        }

        protected override global::Uno.Float2 MeasureOverride(global::Uno.Float2 availableSize, MeasureFlags flags)
        {
            var r = base.MeasureOverride(availableSize, flags);
            MeasureFlags f = MeasureFlags.Fill;
            // The child is re-measured at the viewer's own measured size, with the use-minimum
            // flag set for each scrollable axis.
            if ((AllowedScrollDirections & ScrollDirections.Horizontal) == ScrollDirections.Horizontal)
                f |= MeasureFlags.UseMinimumHorizontal;
            if ((AllowedScrollDirections & ScrollDirections.Vertical) == ScrollDirections.Vertical)
                f |= MeasureFlags.UseMinimumVertical;
            if (Content == null)
            {
            }
            else
                Content.Measure(r, f);
            return r;
        }

        protected override global::Uno.Float2 ArrangeOverride(global::Uno.Float2 size)
        {
            if (Content == null)
            {
            }
            else
            {
                // Example with vertical scrolling only: (-10, 700) becomes (0, 700), the MaxScroll
                // cap (0, 600) gives (0, 600), and the child is arranged at (0, -600).
                var sp = ScrollPosition;
                if ((AllowedScrollDirections & ScrollDirections.Horizontal) != ScrollDirections.Horizontal)
                    sp = new global::Uno.Float2(0, sp.Y);
                if ((AllowedScrollDirections & ScrollDirections.Vertical) != ScrollDirections.Vertical)
                    sp = new global::Uno.Float2(sp.X, 0);
                sp = Math.Max(sp, new global::Uno.Float2(0));
                sp = Math.Min(sp, MaxScroll);
                Content.Arrange(-sp, Content.DesiredSize);
            }

            return Math.Min(size, DesiredSize);
        }

        public ScrollViewer()
        {
            allowedScrollDirections = ScrollDirections.Vertical;
        }
    }

}
