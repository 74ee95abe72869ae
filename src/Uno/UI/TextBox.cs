/*
 * A single-line text editor built on a ContentControl whose child is a non-wrapping TextBlock.
 * Pointer presses focus it and place a cursor, keys move the cursor or delete, and text input
 * inserts printable characters at the cursor. Because the full string may not fit, FindTextWindow
 * shows only a slice starting at windowOffset that contains the cursor, and drawing adds a
 * blinking caret measured from that slice. Focus changes start and end platform text input on the
 * current window.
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
using global::Uno.Platform;
using global::Uno.UI;
namespace Uno.UI
{
    public class TextBox: global::Uno.UI.ContentControl
    {
        /// <summary>
        /// Index in Text of the first character shown in the TextBlock; on-screen cursor positions
        /// are offset by it.
        /// </summary>
        int windowOffset;
        int _cursorPos;
        protected int CursorPos
        {
            get
            {
                // The stored position can exceed the text after edits, so reads clamp it to 0
                // through Text.Length; null text reads as 0.
                if (Text != null)
                    return Math.Clamp(_cursorPos, 0, Text.Length);
                return 0;
            }
            set
            {
                {
                    if (value != _cursorPos)
                    {
                        _cursorPos = value;
                        ResetBlink();
                    }
                }
            }
        }

        protected override void OnGotFocus(GotFocusArgs args)
        {
            Application.Current.Window.BeginTextInput(TextInputHint.Default);
            base.OnGotFocus(args);
        }

        protected override void OnLostFocus(LostFocusArgs args)
        {
            Application.Current.Window.EndTextInput();
            base.OnLostFocus(args);
        }

        protected override void OnPointerDown(PointerDownArgs args)
        {
            args.CapturePointer();
            InvalidateVisual();
            UpdateCursorPos(args.PointCoord);
            ResetBlink();
            Focus();
            args.IsHandled = true;
            // Marked handled and bubbled directly instead of calling base.OnPointerDown.
            BubbleEvent(args);
        }

        protected override void OnPointerMove(PointerMoveArgs args)
        {
            if (args.IsPointerCaptured)
            {
                UpdateCursorPos(args.PointCoord);
                args.IsHandled = true;
            }

            base.OnPointerMove(args);
        }

        protected override void OnPointerUp(PointerUpArgs args)
        {
            if (args.IsPointerCaptured)
            {
                args.ReleasePointer();
                args.IsHandled = true;
            }

            base.OnPointerUp(args);
        }

        void UpdateCursorPos(Float2 point)
        {
            var actualCoord = FromAbsolute(point);
            // The hit index inside the visible slice, measured from the text's left margin, plus
            // windowOffset gives the index in the full text.
            CursorPos = textBlock.GetTextPosVirtual(actualCoord.X - textBlock.Margin.X) + windowOffset;
        }

        protected override void OnKeyDown(KeyDownArgs args)
        {
            // With no text, keys are ignored and base.OnKeyDown is not reached.
            if (Text == null)
                return;
            string r = Text ?? "";
            switch (args.Key)
            {
                case Key.LeftArrow:
                    CursorPos = Math.Max(CursorPos - 1, 0);
                    break;
                case Key.RightArrow:
                    CursorPos = Math.Min(CursorPos + 1, Text.Length);
                    break;
                case Key.DeleteForward:
                    // Removes the character after the cursor and leaves the cursor in place: "abc"
                    // with cursor 1 becomes "ac".
                    if (CursorPos < Text.Length)
                        Text = r.Substring(0, CursorPos) + r.Substring(CursorPos + 1);
                    break;
                case Key.Backspace:
                    // Moves left first, then removes the character now after the cursor: "abc"
                    // with cursor 2 becomes "ac" with cursor 1.
                    if (CursorPos > 0)
                    {
                        CursorPos = Math.Max(CursorPos - 1, 0);
                        if (CursorPos < Text.Length)
                            Text = r.Substring(0, CursorPos) + r.Substring(CursorPos + 1);
                        else
                            Text = r.Substring(0, CursorPos);
                    }

                    break;
                case Key.Home:
                    CursorPos = 0;
                    break;
                case Key.End:
                    CursorPos = r.Length;
                    break;
            }

            base.OnKeyDown(args);
        }

        protected override void OnTextInput(TextInputArgs args)
        {
            string tx = Text ?? "";
            for (int i = 0; i < args.Text.Length; i++)
            {
                // Line breaks are dropped, and so is any other character below space.
                switch (args.Text[i])
                {
                    case '\n':
                    case '\r':
                        continue;
                }

                var ch = args.Text[i];
                if (ch >= ' ')
                {
                    // Each kept character goes in at the cursor, which then advances; tx is
                    // re-read so the next character lands in the new string, e.g. "ac" at cursor 1
                    // with input "b" gives "abc" at cursor 2.
                    Text = tx.Substring(0, CursorPos) + ch + tx.Substring(CursorPos);
                    CursorPos = CursorPos + 1;
                    tx = Text ?? "";
                }
            }
        }

        /// <summary>
        /// Picks the substring of Text that fits the inner width and contains the cursor. The
        /// result is cached on the text, the width and the cursor position, so it is not
        /// recomputed every frame.
        /// </summary>
        protected void FindTextWindow()
        {
            var text = Text ?? "";
            // Setting Text also writes the whole string into the TextBlock through
            // ContentControl's text validator; the changed text misses this cache, so the slice
            // then overwrites it.
            if (_textWindowCachedText == text && _textWindowCachedWidth == ActualSize.X && _textWindowCachedCursor == CursorPos)
                return;

            _textWindowCachedWidth = ActualSize.X;
            _textWindowCachedCursor = CursorPos;
            _textWindowCachedText = text;
            if (text.Length == 0)
            {
                textBlock.Text = "";
                return;
            }

            // Inner width, e.g. 200 wide minus two margins of 10 gives 180.
            var maxW = ActualSize.X - textMargin * 2;
            while (true)
            {
                // If the cursor is left of the window, restart the window 4 characters before it,
                // not below 0: cursor 2 with windowOffset 10 gives 0.
                if (CursorPos >= windowOffset)
                    break;
                windowOffset = CursorPos - 4;
                if (windowOffset < 0)
                    windowOffset = 0;
            }

            var endPos = text.Length;
            // Trims the end back from the full length until the slice is narrower than maxW.
            if (text.Length > 0)
                for (; endPos > windowOffset; endPos--)
                {
                    if (textBlock.MeasureStringVirtual(text.Substring(windowOffset, endPos - windowOffset)).X < maxW)
                        break;
                }

            // If trimming cut off the cursor, end the slice at the cursor and move its start right
            // until it fits.
            if (CursorPos > endPos)
            {
                endPos = CursorPos;
                for (; windowOffset < endPos; windowOffset++)
                {
                    if (textBlock.MeasureStringVirtual(text.Substring(windowOffset, endPos - windowOffset)).X < maxW)
                        break;
                }
            }

            textBlock.Text = text.Substring(windowOffset, endPos - windowOffset);
        }

        protected override global::Uno.Float2 MeasureOverride(global::Uno.Float2 availableSize, MeasureFlags flags)
        {
            // The slice is chosen first so the TextBlock is measured with the text it will show.
            FindTextWindow();
            return base.MeasureOverride(availableSize, flags);
        }

        protected override void OnDraw(global::Uno.Float2 origin)
        {
            FindTextWindow();
            base.OnDraw(origin);
            if (IsFocused)
            {
                var t = Text ?? "";
                var lh = textBlock.GetLineHeightVirtual();
                var m = textBlock.MeasureStringVirtual(t.Substring(windowOffset, Math.Clamp(CursorPos, 0, t.Length) - windowOffset)).X;
                // The blink has a one-second period: at the reset time the caret is fully opaque,
                // and half a second later the eased value reaches 0; the 4.3 power keeps it near
                // opaque for longer.
                var p = Math.Cos((float)(GetSeconds() - blinkTime) * 2 * Math.PI) * 0.5f + 0.5f;
                p = 1 - Math.Pow(1 - p, 4.3f);
                var c = origin + new Float2(textMargin + m, ActualSize.Y / 2 - lh / 2);
                RoundedRectangle.Draw(c, new Float2(1, lh), new Float4(1, 1, 1, p), 1);
                // Requests another frame while focused so the blink keeps animating.
                InvalidateVisual();
            }
        }

        double blinkTime;
        TextBlock textBlock;
        float textMargin;
        void ResetBlink()
        {
            blinkTime = GetSeconds();
        }

        double GetSeconds()
        {
            return Application.Current.FrameTime;
        }

        float _textWindowCachedWidth;
        int _textWindowCachedCursor;
        string _textWindowCachedText;
        public TextBox()
        {
            textMargin = 10;
            global::Uno.UI.TextBox host = this;
            global::Uno.UI.TextBox owner = this;
            var block = new global::Uno.UI.TextBlock();
            block.IsTextWrapEnabled = false;
            block.HorizontalAlignment = global::Uno.UI.HorizontalAlignment.Left;
            block.VerticalAlignment = global::Uno.UI.VerticalAlignment.Center;
            block.TextAlignment = global::Uno.UI.HorizontalAlignment.Center;
            block.Margin = new Float4(textMargin, 0, textMargin, 0);
            // The block is both the content and the textBlock used for measuring and cursor hit
            // testing.
            host.Content = owner.textBlock = block;
            // Setting the content alignment afterwards pushes Center onto the block through the
            // alignment validator.
            host.VerticalContentAlignment = global::Uno.UI.VerticalAlignment.Center;
        }
    }

}
