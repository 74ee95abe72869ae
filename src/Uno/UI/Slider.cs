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
        Float2 toCircle;
        void UpdateValue(Float2 pos)
        {
            global::Uno.UI.Slider self = this;
            self.Value = self.PositionToValue(pos);
        }

        /// <summary>
        /// The track runs from half the height in from each end, so the centre of the circular knob
        /// can reach both the minimum and the maximum. For example, on a 200x30 slider, x=15 maps
        /// to Minimum and x=185 maps to Maximum.
        /// </summary>
        float PositionToValue(Float2 pos)
        {
            global::Uno.UI.Slider self = this;
            var actualWidth = self.ActualSize.X;
            var hh = self.ActualSize.Y / 2;
            return self.Remap(pos.X, hh, actualWidth - hh, self.Minimum, self.Maximum);
        }

        Float2 ValueToPosition(float val)
        {
            global::Uno.UI.Slider self = this;
            var actualWidth = self.ActualSize.X;
            var hh = self.ActualSize.Y / 2;
            return new global::Uno.Float2(self.Remap(val, self.Minimum, self.Maximum, hh, actualWidth - hh), hh);
        }

        /// <summary>
        /// Linear mapping between ranges. It divides by (max - min), so equal bounds give a
        /// non-finite result, which ValueValidator then clamps.
        /// </summary>
        float Remap(float val, float min, float max, float newMin, float newMax)
        {
            return ((val - min) / (max - min)) * (newMax - newMin) + newMin;
        }

        protected override void OnPointerDown(PointerDownArgs c)
        {
            global::Uno.UI.Slider self = this;
            c.CapturePointer();
            var hh = self.ActualSize.Y / 2;
            var pc = self.FromAbsolute(c.PointCoord);
            // toCircle is the offset from the pointer to the knob centre. While dragging it is
            // added back, so grabbing the knob off-centre does not make it jump.
            toCircle = self.ValueToPosition(self.Value) - pc;
            // A press farther than the knob radius from the knob means a click on the track, so
            // the value jumps straight to the pointer.
            if (Vector.Length(toCircle) > hh)
            {
                toCircle = new global::Uno.Float2(0);
                self.UpdateValue(pc);
            }

            base.OnPointerDown(c);
        }

        protected override void OnPointerMove(PointerMoveArgs c)
        {
            global::Uno.UI.Slider self = this;
            if (c.IsPointerCaptured)
            {
                self.UpdateValue(self.FromAbsolute(c.PointCoord) + toCircle);
                c.IsHandled = true;
            }

            base.OnPointerMove(c);
        }

        protected override void OnPointerUp(PointerUpArgs c)
        {
            global::Uno.UI.Slider self = this;
            if (c.IsPointerCaptured)
            {
                self.UpdateValue(self.FromAbsolute(c.PointCoord) + toCircle);
                c.ReleasePointer();
            }

            base.OnPointerUp(c);
        }

        protected override void OnDraw(global::Uno.Float2 origin)
        {
            global::Uno.UI.Slider self = this;
            if (self.Appearance != null)
            {
            }
            else
            {
                base.OnDraw(origin);
                var h = self.ActualSize.Y / 8;
                var circleR = self.ActualSize.Y - h * 2;
                // The normalized position runs from 0 to 1. The knob's travel is the width minus
                // the knob diameter and both insets, so it stays inside the control.
                var x = (self.Value - self.Minimum) / (self.Maximum - self.Minimum);
                Float2 offset;
                Float2 size = self.ActualSize;
                offset = new global::Uno.Float2(x * (size.X - circleR - h * 2), 0);
                var circlePos = offset;
                global::Uno.Drawing.RoundedRectangle.Draw(origin + circlePos + new Float2(h), new Float2(circleR, circleR), self.ForegroundColor, 0);
                return;
            }

            base.OnDraw(origin);
        }

        public Slider()
        {
        }
    }

}
