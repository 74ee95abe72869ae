/*
 * Lets a control's look be supplied by an Appearance element taken from a style property. The
 * private AttachedAppearance getter reconciles the current style value with the element actually
 * attached, detaching the old one and attaching the new one when they differ. The update, draw,
 * arrange, hit test and style change paths all read it, so a restyle takes effect the next time
 * any of them runs.
 */
using global::Uno;
using global::Uno.Content.Fonts;
using global::Uno.Drawing;
using global::Uno.Graphics;
using global::Uno.Scenes;
using global::Uno.Designer;
using global::Uno.Runtime.Implementation;
using global::Uno.Runtime.Implementation.Internal;
using global::Uno.UI;
using global::Uno.UI.Primitives;
namespace Uno.UI
{
    public class Control: global::Uno.UI.Element
    {
        [global::Uno.Designer.Group(@"Style")]
        [global::Uno.Designer.Extension()]
        [global::Uno.Designer.DesignerName(@"Appearance")]
        static public global::Uno.Styling.StyleProperty<global::Uno.UI.Control, global::Uno.UI.Element> AppearanceProperty;
        /// <summary>
        /// Element currently attached to this control; it may lag behind Appearance until
        /// AttachedAppearance is next read.
        /// </summary>
        global::Uno.UI.Element _attachedAppearance;
        global::Uno.UI.Element AttachedAppearance
        {
            get
            {
                // An unchanged appearance returns the cached element without re-attaching it.
                if (Appearance == _attachedAppearance)
                {
                }
                else
                {
                    if (_attachedAppearance == null)
                    {
                    }
                    else
                        _attachedAppearance.OnRemoved(this);
                    _attachedAppearance = Appearance;
                    if (_attachedAppearance != null)
                        _attachedAppearance.OnAdded(this);
                }

                return _attachedAppearance;
            }
        }
        [global::Uno.Designer.Hide()]
        public global::Uno.UI.Element Appearance
        {
            [global::Uno.Designer.Hide()]
            get
            {
                return GetValue<global::Uno.UI.Control, global::Uno.UI.Element>(AppearanceProperty);
            }
        }
        protected internal override void OnUpdate()
        {
            if (AttachedAppearance == null)
                return;
            AttachedAppearance.OnUpdate();
        }

        protected internal override void OnFixedUpdate()
        {
            if (AttachedAppearance == null)
                return;
            AttachedAppearance.OnFixedUpdate();
        }

        protected override void OnDraw(global::Uno.Float2 origin)
        {
            if (AttachedAppearance == null)
            {
            }
            else
            {
                // An appearance replaces the base drawing entirely; the return skips base.OnDraw.
                AttachedAppearance.Draw(origin);
                return;
            }

            base.OnDraw(origin);
        }

        protected override global::Uno.Float2 MeasureOverride(global::Uno.Float2 size, MeasureFlags flags)
        {
            return base.MeasureOverride(size, flags);
        }

        protected override global::Uno.Float2 ArrangeOverride(global::Uno.Float2 size)
        {
            if (AttachedAppearance == null)
            {
            }
            else
            {
                // The appearance is measured to fill the desired size and arranged at its own
                // position with that size.
                AttachedAppearance.Measure(DesiredSize, MeasureFlags.Fill);
                AttachedAppearance.Arrange(AttachedAppearance.Position, DesiredSize);
            }

            // Component-wise smaller of offered and desired size: size (200, 50) with DesiredSize
            // (120, 30) returns (120, 30).
            return Math.Min(size, DesiredSize);
        }

        public override void HitTest(HitTestArgs args)
        {
            if (AttachedAppearance == null)
            {
            }
            else
            {
                // While the appearance is tested, AppearanceHit sits on the callback stack so its
                // hits are reported for this control; the base hit test is skipped.
                args.PushCallback(AppearanceHit);
                AttachedAppearance.HitTest(args);
                args.PopCallback();
                return;
            }

            base.HitTest(args);
        }

        void AppearanceHit(HitTestResult args)
        {
            // Pops itself while reporting the hit and pushes itself back afterwards, leaving the
            // callback stack as it found it for the next hit.
            args.Args.PopCallback();
            if (args.HasHitDistance)
                args.Args.Hit(this, args.HitDistance);
            else
                args.Args.Hit(this);
            args.Args.PushCallback(AppearanceHit);
        }

        protected override void OnStylePropertyChanged(object property)
        {
            base.OnStylePropertyChanged(property);
            if (AttachedAppearance == null)
                return;
            // Any style property change re-lays out and redraws the appearance, whichever property
            // it was.
            AttachedAppearance.InvalidateLayout();
            AttachedAppearance.InvalidateVisual();
        }

        static Control()
        {
            _TypeInit();
        }

        static new public void _TypeInit()
        {
            AppearanceProperty = new global::Uno.Styling.StyleProperty<global::Uno.UI.Control, global::Uno.UI.Element>(null, global::Uno.Styling.PropertyFlags.Cache);
        }

        public Control()
        {
        }
    }

}
