/*
 * Keeps a float Value between Minimum and Maximum through three style property validators: Value
 * is clamped into the range, and moving either bound past Value drags Value with it. Once a change
 * is stored, OnStylePropertyChanged raises the matching MinimumChanged, MaximumChanged or
 * ValueChanged event.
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
    public abstract class RangeControl: global::Uno.UI.Control
    {
        static public global::Uno.Styling.StyleProperty<global::Uno.UI.RangeControl, float> MinimumProperty;
        static public global::Uno.Styling.StyleProperty<global::Uno.UI.RangeControl, float> MaximumProperty;
        static public global::Uno.Styling.StyleProperty<global::Uno.UI.RangeControl, float> ValueProperty;
        EventHandler ValueChanged;
        EventHandler MaximumChanged;
        EventHandler MinimumChanged;
        /// <summary>
        /// Minimum and Maximum have no setters here; they change only through their style
        /// properties.
        /// </summary>
        public float Minimum
        {
            get
            {
                return GetValue<global::Uno.UI.RangeControl, float>(MinimumProperty);
            }
        }
        public float Maximum
        {
            get
            {
                return GetValue<global::Uno.UI.RangeControl, float>(MaximumProperty);
            }
        }
        public float Value
        {
            get
            {
                return GetValue<global::Uno.UI.RangeControl, float>(ValueProperty);
            }
            set
            {
                {
                    SetValue<global::Uno.UI.RangeControl, float>(ValueProperty, value);
                }
            }
        }
        /// <summary>
        /// The new minimum is capped at Maximum and pushes Value up if needed: with Maximum 100 and
        /// Value 50, setting 70 stores 70 and moves Value to 70, and setting 150 stores 100.
        /// </summary>
        static float MinimumValidator(global::Uno.UI.RangeControl c, float value)
        {
            var r = Math.Min(value, c.Maximum);
            if (r > c.Value) c.Value = r;
            return r;
        }

        /// <summary>
        /// Mirror of the minimum: with Minimum 0 and Value 50, setting Maximum to 30 stores 30 and
        /// pulls Value down to 30.
        /// </summary>
        static float MaximumValidator(global::Uno.UI.RangeControl c, float value)
        {
            var r = Math.Max(value, c.Minimum);
            if (r < c.Value) c.Value = r;
            return r;
        }

        static float ValueValidator(global::Uno.UI.RangeControl c, float value)
        {
            // With the default range 0 to 100, assigning 120 stores 100 and -5 stores 0.
            return Math.Clamp(value, c.Minimum, c.Maximum);
        }

        protected override void OnStylePropertyChanged(object property)
        {
            base.OnStylePropertyChanged(property);
            // Base handling runs first, then at most one event fires, chosen by which property
            // changed.
            if (property != MinimumProperty)
            {
            }
            else
            {
                if (MinimumChanged != null)
                    MinimumChanged(this, EventArgs.Empty);
                return;
            }

            if (property != MaximumProperty)
            {
            }
            else
            {
                if (MaximumChanged != null)
                    MaximumChanged(this, EventArgs.Empty);
                return;
            }

            if (property != ValueProperty)
                return;
            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
        }

        static RangeControl()
        {
            _TypeInit();
        }

        static new public void _TypeInit()
        {
            // Defaults: range 0 to 100 with Value at 50.
            MinimumProperty = new global::Uno.Styling.StyleProperty<global::Uno.UI.RangeControl, float>(0, MinimumValidator, global::Uno.Styling.PropertyFlags.None);
            MaximumProperty = new global::Uno.Styling.StyleProperty<global::Uno.UI.RangeControl, float>(100, MaximumValidator, global::Uno.Styling.PropertyFlags.None);
            ValueProperty = new global::Uno.Styling.StyleProperty<global::Uno.UI.RangeControl, float>(50, ValueValidator, global::Uno.Styling.PropertyFlags.None);
        }

        protected RangeControl()
        {
        }
    }

}
