/*
 * Drives UI controls through a small SceneApplication and checks how they respond to pointer, key
 * and text events and what they draw. Show registers two font faces, places the elements in a
 * StackPanel with the default style, clears the static focus and builds an App, whose constructor
 * initializes the root and runs one Update and Draw so that layout sizes exist before a test reads
 * them. Elements are found in window coordinates through Centre, and drawing is inspected as
 * strings in Uno.Drawing.Recorder.Draws.
 */
using Uno;
using Uno.Content.Fonts;
using Uno.Runtime.Implementation.Internal;
using Uno.Scenes;
using Uno.UI;
using Xunit;

namespace Demo.Tests
{
	public class UiTests
	{
		class App : SceneApplication
		{
			public App(Element root)
			{
				// RootNode is set before Initialize and the first Frame, so both work on the given
				// tree.
				RootNode = root;
				root.Initialize();
				Frame();
			}

			public void Frame()
			{
				// Update runs before Draw, so changes made since the last frame, such as a scroll
				// position or zoom, are laid out before anything is drawn.
				Update();
				Draw();
			}

			public void Click(Float2 down, Float2 up)
			{
				// Pointer 0 goes down at one point and up at another, so a click can start and end
				// over different elements.
				Window.RaisePointerDown(0, down);
				Window.RaisePointerUp(0, up);
			}
		}

		class CountingButton : Button
		{
			public int Clicks;
			protected override void OnClick() { Clicks++; base.OnClick(); }
		}

		/// <summary>
		/// Half the laid-out size is the element's local centre, and ToAbsolute turns it into
		/// window coordinates for the raise calls.
		/// </summary>
		static Float2 Centre(Element e) { return e.ToAbsolute(e.ActualSize * 0.5f); }

		/// <summary>The elements in a vertical stack panel, in the default style, on the
		/// window.</summary>
		static App Show(params Element[] elements)
		{
			// Two face slots are set up and both are queued before any element measures text.
			BundleRegistry.Init(2);
			BundleRegistry.EnqueueFontFace(0, "opensans-semibold33accc6d.ttf");
			BundleRegistry.EnqueueFontFace(1, "opensans-light6e25f5aa.ttf");
			var panel = new StackPanel { Style = DefaultStyle.Style };
			foreach (var e in elements)
				panel.Children.Add(e);
			// FocusedObject is static, so focus left over from an earlier test is cleared before
			// the new tree is shown.
			Input.FocusedObject = null;
			return new App(panel);
		}

		[Fact]
		public void ButtonClicksOnlyWhenReleasedOverItself()
		{
			var button = new CountingButton { Text = "Go" };
			var app = Show(button);
			app.Click(Centre(button), Centre(button));
			Assert.Equal(1, button.Clicks);
			// Pressing on the button and releasing off it, or the other way round, gives no click,
			// so the count stays at 1.
			app.Click(Centre(button), new Float2(5, 600));
			app.Click(new Float2(5, 600), Centre(button));
			Assert.Equal(1, button.Clicks);
		}

		[Fact]
		public void CheckBoxTogglesOnEachClick()
		{
			var check = new CheckBox();
			var app = Show(check);
			app.Click(Centre(check), Centre(check));
			Assert.True(check.IsChecked);
			app.Click(Centre(check), Centre(check));
			Assert.False(check.IsChecked);
		}

		[Fact]
		public void SliderFollowsADragAndStaysInRange()
		{
			var slider = new Slider();
			var app = Show(slider);
			// h is half the slider's height; the knob's centre runs from h to width − h, and that
			// span maps to the range 0 to 100.
			float h = slider.ActualSize.Y / 2;
			// The knob's centre runs from h to width - h: a press on the track at a quarter of
			// that jumps there, and a drag keeps the grab offset.
			float quarter = h + (slider.ActualSize.X - 2 * h) * 0.25f;
			app.Window.RaisePointerDown(0, slider.ToAbsolute(new Float2(quarter, h)));
			// A press at a quarter of the span gives 25; moves to −500 and 5000 then clamp to 0
			// and 100.
			Assert.Equal(25f, slider.Value, 2);
			app.Window.RaisePointerMove(0, slider.ToAbsolute(new Float2(-500, h)));
			Assert.Equal(0f, slider.Value);
			app.Window.RaisePointerMove(0, slider.ToAbsolute(new Float2(5000, h)));
			app.Window.RaisePointerUp(0, slider.ToAbsolute(new Float2(5000, h)));
			Assert.Equal(100f, slider.Value);
			// Released: moves no longer change it.
			app.Window.RaisePointerMove(0, slider.ToAbsolute(new Float2(quarter, h)));
			Assert.Equal(100f, slider.Value);
		}

		[Fact]
		public void TextBoxEditsAtTheCaret()
		{
			var box = new TextBox();
			var app = Show(box);
			// A press and release on the box gives it focus, which key and text events need to
			// reach it.
			app.Click(Centre(box), Centre(box));
			Assert.True(box.IsFocused);
			var w = app.Window;
			// The caret ends at 4; Left moves it to 3, so X is inserted before d, and Backspace
			// then removes X.
			w.RaiseTextInput("abcd");
			w.RaiseKeyDown(Uno.Platform.Key.LeftArrow);
			w.RaiseTextInput("X");
			Assert.Equal("abcXd", box.Text);
			w.RaiseKeyDown(Uno.Platform.Key.Backspace);
			Assert.Equal("abcd", box.Text);
			// The caret is now at 3, before d, so DeleteForward removes d.
			w.RaiseKeyDown(Uno.Platform.Key.DeleteForward);
			Assert.Equal("abc", box.Text);
			// Home puts the caret at 0, DeleteForward removes a, and Right moves past b.
			w.RaiseKeyDown(Uno.Platform.Key.Home);
			w.RaiseKeyDown(Uno.Platform.Key.DeleteForward);
			w.RaiseKeyDown(Uno.Platform.Key.RightArrow);
			// Only the hyphen is inserted; the newline and carriage return are dropped.
			w.RaiseTextInput("\n-\r");
			Assert.Equal("b-c", box.Text);
			w.RaiseKeyDown(Uno.Platform.Key.End);
			w.RaiseKeyDown(Uno.Platform.Key.Backspace);
			// The caret is already at the end, so DeleteForward changes nothing.
			w.RaiseKeyDown(Uno.Platform.Key.DeleteForward);
			Assert.Equal("b-", box.Text);
		}

		[Fact]
		public void TextBoxShowsTheSliceAroundTheCaret()
		{
			// 80 wide inside its margins: nine 8-wide characters fit.
			var box = new TextBox();
			box.SetValue(Element.WidthProperty, 100f);
			var app = Show(box);
			app.Click(Centre(box), Centre(box));
			System.Func<string> shown = () =>
			{
				Uno.Drawing.Recorder.Draws.Clear();
				app.Frame();
				// The visible slice, and where the caret stands: the box's text starts at x = 16.
				var text = Uno.Drawing.Recorder.Draws.Find(d => d.StartsWith("Text"));
				// The caret is taken as the last rounded rectangle drawn, and its prefix up to the
				// first comma holds its x.
				var caret = Uno.Drawing.Recorder.Draws.FindLast(d => d.StartsWith("RoundedRectangle"));
				return text.Substring(text.IndexOf('"')) + " " + caret.Substring(0, caret.IndexOf(','));
			};
			app.Window.RaiseTextInput("abcdefghijklmnopqrstuvwxyz");
			Assert.Equal("\"rstuvwxyz\" RoundedRectangle at (88", shown());
			app.Window.RaiseKeyDown(Uno.Platform.Key.Home);
			Assert.Equal("\"abcdefghi\" RoundedRectangle at (16", shown());
			app.Window.RaiseKeyDown(Uno.Platform.Key.End);
			Assert.Equal("\"rstuvwxyz\" RoundedRectangle at (88", shown());
		}

		[Fact]
		public void PressOnAnotherElementReleasesFocusAndEndsTextInput()
		{
			var box = new TextBox();
			var label = new TextBlock { Text = "label" };
			var app = Show(box, label);
			app.Click(Centre(box), Centre(box));
			// Clicking into the text box both focuses it and turns on the window's text input.
			Assert.Same(box, Input.FocusedObject);
			Assert.True(app.Window.IsTextInputActive);
			app.Click(Centre(label), Centre(label));
			Assert.Null(Input.FocusedObject);
			// A press on the label, which doesn't take focus, leaves nothing focused and ends text
			// input.
			Assert.False(app.Window.IsTextInputActive);
		}

		[Fact]
		public void StackAndDockPanelsPlaceChildrenByTheirRules()
		{
			var a = new Element();
			a.SetValue(Element.HeightProperty, 40f);
			var b = new Element();
			b.SetValue(Element.HeightProperty, 25f);
			b.Margin = new Float4(5, 10, 0, 0);
			Show(a, b);
			// Stacked down: each takes its height and the full width.
			Assert.Equal(new Float2(0, 0), a.ActualPosition);
			Assert.Equal(new Float2(1280, 40), a.ActualSize);
			// b starts below a's 40, plus its top margin of 10, and is indented by its left margin
			// of 5.
			Assert.Equal(new Float2(5, 50), b.ActualPosition);

			var left = new Element();
			left.SetValue(Element.WidthProperty, 100f);
			var top = new Element();
			top.SetValue(Element.HeightProperty, 30f);
			top.SetValue(DockPanel.DockProperty, Dock.Top);
			var right = new Element();
			right.SetValue(Element.WidthProperty, 50f);
			right.SetValue(DockPanel.DockProperty, Dock.Right);
			var fill = new Element();
			var dock = new DockPanel();
			foreach (var e in new[] { left, top, right, fill })
				dock.Children.Add(e);
			new App(dock);
			// Children dock in order: left, with no dock set, takes 100 of the full 720 height;
			// top takes 30 of the remaining 1180; right takes 50 at 1280 − 50 = 1230 below top;
			// fill gets the rest, 1280 − 100 − 50 = 1130 by 720 − 30 = 690.
			Assert.Equal(new Float2(0, 0), left.ActualPosition);
			Assert.Equal(new Float2(100, 720), left.ActualSize);
			Assert.Equal(new Float2(100, 0), top.ActualPosition);
			Assert.Equal(new Float2(1180, 30), top.ActualSize);
			Assert.Equal(new Float2(1230, 30), right.ActualPosition);
			Assert.Equal(new Float2(100, 30), fill.ActualPosition);
			Assert.Equal(new Float2(1130, 690), fill.ActualSize);
		}

		[Fact]
		public void TextBlockWrapsAtTheWidthItIsGivenAndCentresAtAnyZoom()
		{
			// 16-point text is 8 wide a character here, so 100 fits twelve.
			var text = new TextBlock { Text = "one two three four five" };
			text.SetValue(Element.WidthProperty, 100f);
			text.HorizontalAlignment = HorizontalAlignment.Left;
			var app = Show(text);
			Uno.Drawing.Recorder.Draws.Clear();
			text.Draw(new Float2(0));
			var lines = Uno.Drawing.Recorder.Draws.FindAll(d => d.StartsWith("Text"));
			// "one two three" is 13 characters and doesn't fit in twelve, so the first line breaks
			// after "two"; "three four five" is 15, so "five" moves to a third line. Three lines
			// are 60 high, 20 each.
			Assert.Equal(new[] { "\"one two\"", "\"three four\"", "\"five\"" }, lines.ConvertAll(l => l.Substring(l.IndexOf('"'))));
			Assert.Equal(60f, text.ActualSize.Y);

			// At zoom 2 "five" is 64 pixels wide, 32 units: centred in 100 units it starts 34
			// units, 68 pixels, in. Two 39-pixel lines above it, its baseline is 38.4 - 8 more.
			text.TextAlignment = HorizontalAlignment.Center;
			// The zoom is set on the enclosing panel, and the next Frame lays the text out again
			// before it is redrawn.
			text.ParentElement.SetValue(Element.LocalZoomProperty, 2f);
			app.Frame();
			Uno.Drawing.Recorder.Draws.Clear();
			text.Draw(new Float2(0));
			Assert.StartsWith("Text at (68, 107)", Uno.Drawing.Recorder.Draws.FindLast(d => d.Contains("five")));
		}

		[Fact]
		public void ScrollViewerOffsetsItsContent()
		{
			var tall = new Element();
			tall.SetValue(Element.HeightProperty, 2000f);
			var viewer = new ScrollViewer { Content = tall };
			viewer.SetValue(Element.HeightProperty, 500f);
			var app = Show(viewer);
			viewer.ScrollPosition = new Float2(0, 300);
			app.Frame();
			// The content is 2000 high in a 500-high viewer, so the furthest offset is 2000 − 500
			// = 1500, and asking for 5000 stops there.
			Assert.Equal(-300f, tall.ActualPosition.Y);
			// Never past the end of the content.
			viewer.ScrollPosition = new Float2(0, 5000);
			app.Frame();
			Assert.Equal(-1500f, tall.ActualPosition.Y);
		}

		[Fact]
		public void FontManagerCachesFontsAndDoublesTheRendererCapacity()
		{
			var face = new FontFace("f", new byte[0]);
			// The same face and size return the same cached font; a different size gives a
			// different one.
			Assert.Same(FontManager.GetBitmapFont(face, 12), FontManager.GetBitmapFont(face, 12));
			Assert.Contains(' ', FontManager.GetBitmapFont(face, 12).Characters);
			Assert.NotSame(FontManager.GetBitmapFont(face, 12), FontManager.GetBitmapFont(face, 13));

			FontManager._TypeInit();
			// Here a request of 80 leaves capacity at 100; 150 doubles 100 to 200; 500 is more
			// than double 200, so the capacity becomes exactly 500.
			FontManager.EnsureRendererCapacity(80);
			Assert.Equal(100, FontManager.Renderer.Capacity);
			FontManager.EnsureRendererCapacity(150);
			Assert.Equal(200, FontManager.Renderer.Capacity);
			FontManager.EnsureRendererCapacity(500);
			Assert.Equal(500, FontManager.Renderer.Capacity);
		}
	}
}
