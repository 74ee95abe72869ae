/*
 * Lays children out by docking each one, in list order, against the left, right, top or bottom
 * edge of the space the earlier children left over. The last child can instead fill whatever
 * remains. Measuring recurses through the children, subtracting each docked child's size from the
 * available space before measuring the rest. Arranging walks the same order with a running offset
 * and a remaining size. Each child's side is read from the attached DockProperty, which the static
 * constructor creates with Dock.Left as its default.
 */
#region Imports
using System;
using Uno.Graphics;
#endregion

namespace Uno.UI
{
    public class DockPanel : Panel
    {
        /// <summary>
        /// Backing store for the <see cref="LastChildFill"/> property.
        /// </summary>
        bool lastChildFill;
        /// <summary>
        /// Registrer the dock property of a child
        /// </summary>
        [Uno.Designer.ChildExtension, Uno.Designer.Group("Layout"), Uno.Designer.DesignerName("Dock")]
        public static Uno.Styling.StyleProperty<Element,Dock> DockProperty;

        /// <summary>
        /// Gets a value indicating whether the last child fills the remaining space.
        /// </summary>
        [Uno.Designer.Group("Docking"), Uno.Designer.DesignerName("Last child fill")]
        public bool LastChildFill { [Uno.Designer.Group("Docking"), Uno.Designer.DesignerName("Last child fill")]
            get { return lastChildFill; } }

        /// <summary>
        /// Measures child childIndex and, recursively, every later child in the space left after
        /// it, and returns their combined size with margins. Left and Right children add their
        /// widths and take the larger height; Top and Bottom children add their heights and take
        /// the larger width. Example: with 200×100 available, a Left child of 50×30 leaves 150×100
        /// for the rest; if the rest measures 80×60, the result is 130×60.
        /// </summary>
        Float2 MeasureSubtree(int childIndex, Float2 availableSize, MeasureFlags flags, MeasureFlags fillFlags)
        {
            // Ends the recursion after the last child, and makes an empty panel measure as zero.
            if(childIndex >= Children.Count)
                return new Float2(0);
            var child = Children[childIndex];
            // With LastChildFill false, the last child falls through and is measured as an
            // ordinary docked child.
            if(childIndex == Children.Count - 1)
            {
                if(LastChildFill)
                {
                    child.Measure(availableSize, fillFlags);
                    return child.DesiredSizeWithMargin;
                }
            }
            var dock = child.GetValue<Element, Dock>(DockProperty);
            if(dock == Dock.Left || dock == Dock.Right)
            {
                child.Measure(availableSize, flags | MeasureFlags.UseMinimumHorizontal);
                Float2 childSize = child.DesiredSizeWithMargin;
                availableSize.X -= childSize.X;
                // When the panel is sized to its content vertically, the remaining height is
                // raised to at least this child's height. The fill child then stops asking for its
                // minimum width.
                if((flags & MeasureFlags.UseMinimumVertical) == MeasureFlags.UseMinimumVertical)
                {
                    availableSize.Y = Math.Max(child.DesiredSizeWithMargin.Y, 
                        availableSize.Y);
                    fillFlags &= ~MeasureFlags.UseMinimumHorizontal;
                }
                var restSize = MeasureSubtree(childIndex + 1, availableSize, flags, fillFlags);
                return new Float2(childSize.X + restSize.X,
                    Math.Max(childSize.Y, restSize.Y));
            }
            else if(dock == Dock.Top || dock == Dock.Bottom)
            {
                child.Measure(availableSize, flags | MeasureFlags.UseMinimumVertical);
                Float2 childSize = child.DesiredSizeWithMargin;
                availableSize.Y -= childSize.Y;
                if((flags & MeasureFlags.UseMinimumHorizontal) == MeasureFlags.UseMinimumHorizontal)
                {
                    availableSize.X = Math.Max(childSize.X,
                        availableSize.X);
                    fillFlags &= ~MeasureFlags.UseMinimumVertical;
                }
                var restSize = MeasureSubtree(childIndex + 1, availableSize, flags, fillFlags);
                return new Float2(Math.Max(childSize.X, restSize.X),
                    childSize.Y + restSize.Y);
            }
            else
            {
                // Any Dock value other than the four sides stops layout with an exception.
                throw new Exception("Unknown dock mode");
            }
        }

        protected override Float2 MeasureOverride(Float2 availableSize, MeasureFlags flags)
        {
            return MeasureSubtree(0, availableSize, flags, flags);
        }

        protected override Float2 ArrangeOverride(Float2 finalSize)
        {
            if (HasChildren)
            {
                Float2 offs = new Float2(Padding.X,
                    Padding.Y);
                Float2 size = DesiredSize - new Float2(Padding.X,Padding.Y) - new Float2(Padding.Z, Padding.W);
                for (int i = 0; i < Children.Count; i++)
                {
                    var child = Children[i];
                    if(LastChildFill && i >= Children.Count - 1)
                    {
                        child.Arrange(offs, size);
                        continue;
                    }
                    Dock dock = child.GetValue<Element, Dock>(DockProperty);
                    Float2 childSize = child.DesiredSizeWithMargin;
                    // The space consumed is clamped to what remains, so a child larger than the
                    // leftover area cannot move the offset past the far edge.
                    float usedX = Math.Min(childSize.X, size.X);
                    float usedY = Math.Min(childSize.Y, size.Y);
                    switch(dock)
                    {
                        case Dock.Left:
                            child.Arrange(offs, new Float2(child.DesiredSizeWithMargin.X, size.Y));
                            offs.X += usedX;
                            size.X -= usedX;
                            break;
                        case Dock.Right:
                            // Right and Bottom children sit against the far edge of the remaining
                            // area and shrink it without moving the offset. Example: at 200 wide,
                            // a Left child of 50 moves the offset to 50 and leaves 150; a Right
                            // child of 30 then lands at 50+150-30 = 170 and leaves 120 for the
                            // children after it.
                            child.Arrange(new Float2(offs.X + size.X - usedX, offs.Y), new Float2(child.DesiredSizeWithMargin.X, size.Y));
                            size.X -= usedX;
                            break;
                        case Dock.Top:
                            child.Arrange(offs, new Float2(size.X, child.DesiredSizeWithMargin.Y));
                            offs.Y += usedY;
                            size.Y -= usedY;
                            break;
                        case Dock.Bottom:
                            child.Arrange(new Float2(offs.X, offs.Y + size.Y - usedY), new Float2(size.X, child.DesiredSizeWithMargin.Y));
                            size.Y -= usedY;
                            break;
                    }
                    size = Math.Max(size, new Float2(0));
                }
            }
            return DesiredSize;
        }

        static DockPanel()
        {
            _TypeInit();
        }

        public static void _TypeInit()
        {
            DockPanel.DockProperty = new Uno.Styling.StyleProperty<Element, Dock>(Dock.Left, Uno.Styling.PropertyFlags.None);
        }

        public DockPanel()
        {
            lastChildFill = true;
        }
    }
}
