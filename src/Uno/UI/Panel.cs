#region Imports
using Uno.Graphics;
using Uno.Scenes;

using Styles = Uno.Styling.Style;
#endregion

namespace Uno.UI
{
    /// <summary>
    /// Represents an element which serve as a container for other elements.
    /// </summary>
    /// <remarks>
    /// It is this panels responsibility to notify its children when it or
    /// it's style is updated (which may have affected the child).
    /// 
    /// Panel inherits from <see cref="Control"/> and also offers its child
    /// elements a public <see cref="Children"/> collection.
    /// </remarks>
    public class Panel : Control
    {
        /// <summary>
        /// Created lazily by Children. HasChildren and OnDraw read the field directly so that an
        /// empty panel never allocates a collection.
        /// </summary>
        private NodeCollection<Element> children;

        /// <summary>
        /// Defines whether this panel has any children.
        /// </summary>
        [Designer.Hide]
        public bool HasChildren
        {
            [Designer.Hide]
            get { return children != null && children.Count > 0; }
        }

        /// <summary>
        /// Gets the collection of child elements.
        /// </summary>
        [Designer.Primary]
        public NodeCollection<Element> Children
        { [Designer.Primary] 
            get { return children ?? (children = new NodeCollection<Element>(this)); } 
        }

        bool _Hitable = false;

        protected bool Hitable
        {
            get { return _Hitable; }
        }


        protected override object GetClassDefaultValue(Uno.Styling.IStyleProperty prop)
        {
            // The default colour has zero alpha, so a panel shows no background unless styled.
            if(prop == Element.ColorProperty)
                return new Float4(1,1,1,0);
            return Styles.NoValue;
        }

        /// <summary>
        /// Children re-resolve their style too, since inherited values may come from this panel.
        /// </summary>
        public override void InvalidateStyle()
        {
            base.InvalidateStyle();
            if (HasChildren)
            {
                for (int i = 0; i < Children.Count; i++)
                    Children[i].InvalidateStyle();
            }
        }

        #region Initializing
        protected override void OnInitialize()
        {
            base.OnInitialize();
            if (HasChildren)
            {
                for (int i = 0; i < Children.Count; i++)
                    Children[i].Initialize();
            }
        }
        #endregion

        #region Layout
        protected override Float2 MeasureOverride(Float2 availableSize, MeasureFlags flags)
        {            
            // The panel's own size comes from the base measure, not from its children. Children
            // receive minimum-size flags only for dimensions with no explicit Width or Height.
            MeasureFlags fill = MeasureFlags.Fill;
            Float2 size = base.MeasureOverride(availableSize, flags);
            if (!HasValue(WidthProperty))
                fill |= flags & MeasureFlags.UseMinimumHorizontal;
            if (!HasValue(HeightProperty))
                fill |= flags & MeasureFlags.UseMinimumVertical;
            for (int i = 0; i < Children.Count; i++)
                Children[i].Measure(availableSize, fill);
            return size;
        }

        protected override Float2 ArrangeOverride(Float2 size)
        {
            if (HasChildren)
            {
                for (int i = 0; i < Children.Count; i++)
                {
                    // Each child keeps its own Position, shifted by padding, and is offered the
                    // whole padded area.
                    var offs = Children[i].Position + new Float2(Padding.X, Padding.Y);
                    var paddedSize = DesiredSize - new Float2(Padding.X, Padding.Y) - new Float2(Padding.Z, Padding.W);
                    Children[i].Arrange(offs, paddedSize);
                }
            }
            return DesiredSize;
        }
        #endregion



        protected override void OnDraw(Float2 origin)
        {
            base.OnDraw(origin);
            if(children != null)
                for(int i = 0; i < children.Count; i++)
                    children[i].Draw(origin);
        }

        public override void HitTest(HitTestArgs args)
        {
            // Hit testing runs in reverse of draw order, so the child drawn last, on top, is
            // tested first.
            for(int i = Children.Count; i-->0;)
                Children[i].HitTest(args);
            // The panel itself is tested after its children, and only when Hitable.
            if(Hitable)
                base.HitTest(args);
        }

        public override bool HitTest(Float2 c)
        {
            if (Hitable)
                return base.HitTest(c);
            return false;
        }

        /// <summary>
        /// Forwards the per-frame update to every child.
        /// </summary>
        protected internal override void OnUpdate()
        {
            for (int i = 0; i < Children.Count; i++)
                Children[i].OnUpdate();
        }

        /// <summary>
        /// Forwards the fixed-step update to every child.
        /// </summary>
        protected internal override void OnFixedUpdate()
        {
            for (int i = 0; i < Children.Count; i++)
                Children[i].OnFixedUpdate();
        }
    }
}
