/*
 * A horizontal slider whose thumb centre travels from half the height to width minus half the
 * height, mapped linearly onto Minimum to Maximum. Pointer handlers turn pointer positions into
 * Value while captured, keeping the grab offset in toCircle so the thumb does not jump when it is
 * dragged.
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
    public class Slider: global::Uno.UI.RangeControl
    {
        /// <summary>
        /// Offset from the press point to the thumb centre, added to later pointer positions; zero
        /// when the press missed the thumb.
        /// </summary>
        Float2 toCircle;
        void UpdateValue(Float2 pos)
        {
            Value = PositionToValue(pos);
        }

        float PositionToValue(Float2 pos)
        {
            var actualWidth = ActualSize.X;
            var hh = ActualSize.Y / 2;
            // Width 200, height 30, range 0 to 100: hh is 15, so x 100 maps to (100 - 15) / 170 *
            // 100 = 50.
            return Remap(pos.X, hh, actualWidth - hh, Minimum, Maximum);
        }

        Float2 ValueToPosition(float val)
        {
            var actualWidth = ActualSize.X;
            var hh = ActualSize.Y / 2;
            return new global::Uno.Float2(Remap(val, Minimum, Maximum, hh, actualWidth - hh), hh);
        }

        float Remap(float val, float min, float max, float newMin, float newMax)
        {
            return ((val - min) / (max - min)) * (newMax - newMin) + newMin;
        }

        protected override void OnPointerDown(PointerDownArgs args)
        {
            args.CapturePointer();
            var hh = ActualSize.Y / 2;
            var pc = FromAbsolute(args.PointCoord);
            toCircle = ValueToPosition(Value) - pc;
            // A press farther than half the height from the thumb centre jumps the value to the
            // press point instead of grabbing the thumb.
            if (Vector.Length(toCircle) > hh)
            {
                toCircle = new global::Uno.Float2(0);
                UpdateValue(pc);
            }

            base.OnPointerDown(args);
        }

        protected override void OnPointerMove(PointerMoveArgs args)
        {
            if (args.IsPointerCaptured)
            {
                UpdateValue(FromAbsolute(args.PointCoord) + toCircle);
                args.IsHandled = true;
            }

            base.OnPointerMove(args);
        }

        protected override void OnPointerUp(PointerUpArgs args)
        {
            if (args.IsPointerCaptured)
            {
                UpdateValue(FromAbsolute(args.PointCoord) + toCircle);
                args.ReleasePointer();
            }

            base.OnPointerUp(args);
        }

        protected override void OnDraw(global::Uno.Float2 origin)
        {
            if (Appearance != null)
            {
            }
            else
            {
                base.OnDraw(origin);
                var h = ActualSize.Y / 8;
                var circleR = ActualSize.Y - h * 2;
                // Height 32, width 200, fraction 0.5: h is 4, the thumb is 24 square, and it is
                // drawn at origin plus (88, 4).
                var x = (Value - Minimum) / (Maximum - Minimum);
                Float2 offset;
                Float2 size = ActualSize;
                offset = new global::Uno.Float2(x * (size.X - circleR - h * 2), 0);
                var circlePos = offset;
                global::Uno.Drawing.RoundedRectangle.Draw(origin + circlePos + new Float2(h), new Float2(circleR, circleR), ForegroundColor, 0);
                return;
            }

            base.OnDraw(origin);
        }

        public Slider()
        {
        }
    }

}
