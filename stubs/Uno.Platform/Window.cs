// Stand-in for the runtime's window (Uno.Platform.Window) and its input events. No real window
// opens: it holds its settings, and the host or a caller raises its input events.
namespace Uno.Platform
{
	public enum Key
	{
		Backspace,
		DeleteForward,
		End,
		Escape,
		Home,
		LeftArrow,
		RightArrow,
	}

	public enum PointerCursor
	{
		Default,
		Arrow,
	}

	public enum TextInputHint
	{
		Default,
	}

	public class KeyEventArgs : System.EventArgs
	{
		public Key Key { get; private set; }
		public KeyEventArgs(Key key) { Key = key; }
	}

	public class PointerEventArgs : System.EventArgs
	{
		public int FingerId { get; private set; }
		public Float2 Position { get; private set; }
		public PointerEventArgs(int fingerId, Float2 position) { FingerId = fingerId; Position = position; }
	}

	public class TextInputEventArgs : System.EventArgs
	{
		public string Text { get; private set; }
		public TextInputEventArgs(string text) { Text = text; }
	}

	public class Window
	{
		public string Title { get; set; }
		public bool Fullscreen { get; set; }
		public Int2 Size { get; set; }
		public PointerCursor PointerCursor { get; set; }
		public bool IsClosed { get; private set; }
		public bool IsTextInputActive { get; private set; }

		public event System.EventHandler<PointerEventArgs> PointerDown;
		public event System.EventHandler<PointerEventArgs> PointerUp;
		public event System.EventHandler<PointerEventArgs> PointerMove;
		public event System.EventHandler<KeyEventArgs> KeyDown;
		public event System.EventHandler<KeyEventArgs> KeyUp;
		public event System.EventHandler<TextInputEventArgs> TextInput;

		public Window()
		{
			// The size is fixed at 1280 by 720 in this stub, whereas the runtime's window takes
			// its size from the platform.
			Size = new Int2(1280, 720);
		}

		public void Close() { IsClosed = true; }

		public void BeginTextInput(TextInputHint hint) { IsTextInputActive = true; }
		public void EndTextInput() { IsTextInputActive = false; }

		public void RaisePointerDown(int fingerId, Float2 position) { if (PointerDown != null) PointerDown(this, new PointerEventArgs(fingerId, position)); }
		public void RaisePointerUp(int fingerId, Float2 position) { if (PointerUp != null) PointerUp(this, new PointerEventArgs(fingerId, position)); }
		public void RaisePointerMove(int fingerId, Float2 position) { if (PointerMove != null) PointerMove(this, new PointerEventArgs(fingerId, position)); }
		public void RaiseKeyDown(Key key) { if (KeyDown != null) KeyDown(this, new KeyEventArgs(key)); }
		public void RaiseKeyUp(Key key) { if (KeyUp != null) KeyUp(this, new KeyEventArgs(key)); }
		public void RaiseTextInput(string text) { if (TextInput != null) TextInput(this, new TextInputEventArgs(text)); }
	}
}
