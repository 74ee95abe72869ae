/*
 * Adds a boolean checked state to a click control: every click flips IsChecked, and the setter
 * raises Checked or Unchecked only when the stored value actually changes. The state lives in a
 * style property, so reads and writes go through GetValue and SetValue rather than a field.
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
    public abstract class CheckControl: global::Uno.UI.ClickControl
    {
        [global::Uno.Designer.DesignerName(@"Checked")]
        [global::Uno.Designer.Extension()]
        static public global::Uno.Styling.StyleProperty<global::Uno.UI.CheckControl, bool> IsCheckedProperty;
        /// <summary>
        /// Raised with a fresh EventArgs by OnUnchecked and OnChecked; a null handler is skipped.
        /// </summary>
        EventHandler Unchecked;
        EventHandler Checked;
        [global::Uno.Designer.Hide()]
        public bool IsChecked
        {
            [global::Uno.Designer.Hide()]
            get
            {
                return GetValue<global::Uno.UI.CheckControl, bool>(IsCheckedProperty);
            }
            [global::Uno.Designer.Hide()]
            set
            {
                {
                    // Assigning the current value does nothing, so no event fires twice for one
                    // state.
                    if (value != GetValue<global::Uno.UI.CheckControl, bool>(IsCheckedProperty))
                    {
                        SetValue<global::Uno.UI.CheckControl, bool>(IsCheckedProperty, value);
                        // Reads the stored value back after SetValue, so the event chosen matches
                        // what GetValue now returns.
                        if (GetValue<global::Uno.UI.CheckControl, bool>(IsCheckedProperty))
                            OnChecked();
                        else
                            OnUnchecked();
                    }
                }
            }
        }
        protected override void OnClick()
        {
            // Toggling before base.OnClick means Click handlers already see the new state.
            IsChecked = !IsChecked;
            base.OnClick();
        }

        protected virtual void OnChecked()
        {
            if (Checked != null)
                Checked(this, new EventArgs());
        }

        protected virtual void OnUnchecked()
        {
            if (Unchecked != null)
                Unchecked(this, new EventArgs());
        }

        static CheckControl()
        {
            _TypeInit();
        }

        static public void _TypeInit()
        {
            // Unchecked by default.
            IsCheckedProperty = new global::Uno.Styling.StyleProperty<global::Uno.UI.CheckControl, bool>(false, global::Uno.Styling.PropertyFlags.None);
        }

        protected CheckControl()
        {
        }
    }

}
