using Uno;
using Uno.Runtime.Implementation.Internal;
using Uno.Scenes;
using Uno.UI;

// A short tour of the widget library: a scroll viewer holding a stack panel with a text block, a
// button, a check box, a slider and a text box, in the default style, laid out on the 1280x720
// window. Pointer, key and text input go through the window to Uno.Scenes.Input, as in any scene
// application; at the end each control's state is printed.
class UiExample : SceneApplication
{
	public UiExample(Element root)
	{
		RootNode = root;
		root.Initialize();
	}

	static Float2 Centre(Element e)
	{
		return e.ToAbsolute(e.ActualSize * 0.5f);
	}

	void Frame()
	{
		Update();
		Draw();
	}

	static void Main()
	{
		// The default style's fonts come from these registry slots.
		BundleRegistry.Init(2);
		BundleRegistry.EnqueueFontFace(0, "opensans-semibold33accc6d.ttf");
		BundleRegistry.EnqueueFontFace(1, "opensans-light6e25f5aa.ttf");

		var text = new TextBlock { Text = "Widgets in the default style" };
		var button = new Button { Text = "Press me" };
		var check = new CheckBox();
		var slider = new Slider();
		var box = new TextBox();
		var panel = new StackPanel();
		foreach (Element e in new Element[] { text, button, check, slider, box })
			panel.Children.Add(e);
		var root = new ScrollViewer { Content = panel, Style = DefaultStyle.Style };

		var app = new UiExample(root);
		var window = app.Window;
		app.Frame();

		window.RaisePointerDown(0, Centre(button));
		window.RaisePointerUp(0, Centre(button));
		window.RaisePointerDown(0, Centre(check));
		window.RaisePointerUp(0, Centre(check));

		// Drag the slider's knob from the middle to three quarters of the way.
		var start = Centre(slider);
		var end = slider.ToAbsolute(new Float2(slider.ActualSize.X * 0.75f, slider.ActualSize.Y * 0.5f));
		window.RaisePointerDown(0, start);
		window.RaisePointerMove(0, end);
		window.RaisePointerUp(0, end);

		window.RaisePointerDown(0, Centre(box));
		window.RaisePointerUp(0, Centre(box));
		window.RaiseTextInput("Hello worlds");
		window.RaiseKeyDown(Uno.Platform.Key.Backspace);
		window.RaiseKeyDown(Uno.Platform.Key.Home);
		window.RaiseTextInput("> ");
		app.Frame();

		System.Console.WriteLine("text block: " + text.Text + " at " + text.ActualPosition + ", " + text.ActualSize);
		System.Console.WriteLine("button:     " + button.Text + " at " + button.ActualPosition + ", " + button.ActualSize);
		System.Console.WriteLine("check box:  checked " + check.IsChecked);
		System.Console.WriteLine("slider:     value " + slider.Value + " of " + slider.Minimum + " to " + slider.Maximum);
		System.Console.WriteLine("text box:   \"" + box.Text + "\", focused " + box.IsFocused);
		System.Console.WriteLine("2D draws in the last frames: " + Uno.Drawing.Recorder.Draws.Count);
	}
}
