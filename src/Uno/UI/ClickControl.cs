/*
 * Turns a press followed by a release inside the control into a click: the press captures the
 * pointer, and the release fires OnClick only if the pointer is captured and the release point
 * hits the control.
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
    public abstract class ClickControl: global::Uno.UI.ContentControl
    {
        new SceneEventHandler Click;
        protected override void OnPointerDown(PointerDownArgs args)
        {
            // Capture makes the release arrive here even if the pointer has left the control.
            args.CapturePointer();
            args.IsHandled = true;
            base.OnPointerDown(args);
        }

        protected override void OnPointerUp(PointerUpArgs args)
        {
            if (args.IsPointerCaptured)
            {
                if (HitTest(args.PointCoord))
                {
                    OnClick();
                    args.IsHandled = true;
                }

                // Released whether or not the point hit, so dragging off before release gives no
                // click but still frees the pointer.
                args.ReleasePointer();
            }

            base.OnPointerUp(args);
        }

        protected virtual void OnClick()
        {
            if (Click != null)
                Click(this, new SceneEventArgs(this));
        }

        protected ClickControl()
        {
        }
    }

}
