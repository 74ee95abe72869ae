/*
 * Lines children up one after another, horizontally or vertically, according to an Orientation
 * style property that defaults to Vertical. Measuring asks each child for its minimum size along
 * the stacking axis, sums those lengths and takes the largest cross size. Arranging places the
 * children at consecutive offsets in the same order, each stretched across the full cross axis of
 * the padded area.
 */
#region Imports
using Uno.Scenes;
using Uno.Styling;
#endregion


namespace Uno.UI
{
    public class StackPanel : Panel, INode
    {
        /// <summary>
        /// The orientation in this StackPanel.
        /// </summary>
        [Designer.Extension, Designer.DesignerName("Orientation"), Designer.Group("Layout")]
        public static StyleProperty<StackPanel, Orientation> OrientationProperty;

        /// <summary>
        /// Gets a value from the stack panels orientation.
        /// </summary>
        [Designer.Hide]
        public Orientation Orientation { [Designer.Hide]
            get { return this.GetValue<StackPanel, Orientation>(OrientationProperty); } }

        /// <summary>
        /// Example: vertical, with children measuring 40×20 and 60×30, gives 60×50. If the caller
        /// did not request the minimum width, the width becomes availableSize.X instead of 60.
        /// </summary>
        protected override Float2 MeasureOverride(Float2 availableSize, MeasureFlags flags)
        {
            Orientation o = Orientation;
            MeasureFlags fill = flags;
            if (o == UI.Orientation.Horizontal)
                fill |= MeasureFlags.UseMinimumHorizontal;
            if (o == UI.Orientation.Vertical)
                fill |= MeasureFlags.UseMinimumVertical;
            Float2 size = new Float2(0);
            if (HasChildren)
            {
                for (int i = 0; i < Children.Count; i++)
                {
                    Children[i].Measure(availableSize, fill);
                    var childsize = Children[i].DesiredSizeWithMargin;
                    if (o == UI.Orientation.Horizontal)
                    {
                        size.X += childsize.X;
                        size.Y = Math.Max(size.Y, childsize.Y);
                    }
                    else
                    {
                        size.X = Math.Max(size.X, childsize.X);
                        size.Y += childsize.Y;
                    }
                }
            }

            // Only the cross axis expands to the available size; the stacking axis keeps the
            // summed child lengths.
            if ((flags & MeasureFlags.UseMinimumHorizontal) != MeasureFlags.UseMinimumHorizontal)
            {
                if (o == UI.Orientation.Vertical)
                    size.X = availableSize.X;
            }
            if ((flags & MeasureFlags.UseMinimumVertical) != MeasureFlags.UseMinimumVertical)
            {
                if (o == UI.Orientation.Horizontal)
                    size.Y = availableSize.Y;
            }
            return size;
        }

        protected override Float2 ArrangeOverride(Float2 availableSize)
        {
            // offs accumulates the stacking position relative to the padded origin org.
            Float2 offs = new Float2(0);
            var orientation = Orientation;
            Float2 org = new Float2(Padding.X,
                Padding.Y);
            // The passed size is replaced by the desired size minus padding, so children are laid
            // out within what the panel measured rather than what it was given.
            availableSize = DesiredSize - new Float2(Padding.X, Padding.Y) - new Float2(Padding.Z, Padding.W);
            if (HasChildren)
            {
                for (int i = 0; i < Children.Count; i++)
                {
                    Float2 size = Children[i].DesiredSizeWithMargin;
                    if (orientation == UI.Orientation.Horizontal)
                    {
                        // Each child gets its own desired width and the full padded height; the
                        // offset then advances by that width.
                        Children[i].Arrange(new Float2(offs.X, 0) + org, new Float2(size.X, availableSize.Y));
                        offs.X += size.X;
                        offs.Y = Math.Max(offs.Y, size.Y);
                    }
                    else
                    {
                        Children[i].Arrange(new Float2(0, offs.Y) + org, new Float2(availableSize.X, size.Y));
                        offs.Y += size.Y;
                        offs.X = Math.Max(offs.X, size.X);
                    }
                }
            }
            return DesiredSize;
        }

        static StackPanel()
        {
            _TypeInit();
        }

        public static void _TypeInit()
        {
            StackPanel.OrientationProperty = new StyleProperty<StackPanel, Orientation>(Uno.UI.Orientation.Vertical, PropertyFlags.None);
        }
    }
}
