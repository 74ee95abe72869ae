/*
 * Drives the TextStuff overlay and the MusicPlayer. Overlay draws are checked through the GL draw
 * log: each test clears GLDrawCall.DrawnThisFrame before Draw, so Registry.Drawn lists only that
 * draw's program slots, in order. The music test advances an Animation through Context.UpdateScene
 * and watches the player's channel and the application window.
 */
using Everythingspawner;
using EverythingSpawner;
using Uno;
using Uno.Scenes;
using Uno.Runtime.Implementation.ShaderBackends.OpenGL;
using Xunit;

namespace Demo.Tests
{
	public class OverlayTests
	{
		/// <summary>
		/// Registry.Load runs first because Registry.Drawn can map a drawn program back to its slot
		/// only once Load has registered it.
		/// </summary>
		static TextStuff Overlay()
		{
			Registry.Load();
			new Application();
			return new TextStuff { Alpha = 0 };
		}

		[Fact]
		public void EachOverlayDrawsOnlyPastItsThreshold()
		{
			var overlay = Overlay();
			GLDrawCall.DrawnThisFrame.Clear();
			// 0.01 and 0.0001 draw nothing, while 0.02 and 0.0002 further down do, so each
			// threshold lies between those pairs.
			overlay.OverlayAlpha = 0.01f;
			overlay.SnowAlpha = 0.0001f;
			overlay.Draw();
			Assert.Empty(Registry.Drawn());

			overlay.OverlayAlpha = 0.02f;
			overlay.Alpha = 0.02f;
			overlay.NoiseAlpha = 0.02f;
			overlay.SnowAlpha = 0.0002f;
			overlay.OverlayOverlayAlpha = 0.02f;
			overlay.Vignette = true;
			overlay.Index = 9;
			overlay.Draw();
			// First tint, picture, noise, snow, last tint, vignette.
			Assert.Equal(new[] { 92, 93, 94, 95, 92, 96 }, Registry.Drawn());
		}

		[Fact]
		public void RadialBlurRunsOnlyAtExactlyOneWithoutDebugging()
		{
			var overlay = Overlay();
			// The locked framebuffer count is taken before the blur runs and compared afterwards,
			// so every framebuffer the blur takes must be returned.
			int locked = FramebufferPool.LockedCount;
			// Debugging is left as constructed, and with it even exactly 1 draws nothing.
			overlay.RadialBlur = 1;
			GLDrawCall.DrawnThisFrame.Clear();
			overlay.Draw();
			Assert.Empty(Registry.Drawn());

			overlay.Debugging = false;
			// 0.999 also draws nothing, so the blur needs RadialBlur equal to 1, not merely close
			// to it.
			overlay.RadialBlur = 0.999f;
			overlay.Draw();
			Assert.Empty(Registry.Drawn());

			overlay.RadialBlur = 1;
			overlay.Passes = 4;
			overlay.Draw();
			// Four passes give four draws of slot 90, then one draw of 91.
			Assert.Equal(new[] { 90, 90, 90, 90, 91 }, Registry.Drawn());
			Assert.Equal(locked, FramebufferPool.LockedCount);
		}

		[Fact]
		public void MusicStartsWithTheAnimationAndTheWindowClosesWhenItStops()
		{
			var app = new Application();
			var animation = new Animation { Length = 1 };
			var player = new MusicPlayer { Animation = animation };
			// The channel is read from the private field _chan, so renaming that field breaks this
			// line.
			var channel = Private.Get<Experimental.Audio.Channel>(player, "_chan");
			Assert.False(channel.IsPlaying);

			// A position of 5 set before the first update is expected to be back at 0 once
			// playback starts.
			channel.Positon = 5;
			Context.UpdateScene(animation);
			Assert.True(channel.IsPlaying);
			Assert.Equal(0, channel.Positon);
			Assert.False(app.Window.IsClosed);

			// A frame time of 2 is past the animation's Length of 1.
			app.FrameTime = 2;
			Context.UpdateScene(animation);
			Assert.True(app.Window.IsClosed);

			// A player with no animation still reacts to keys: Home leaves the window open and
			// Escape closes it.
			var second = new Application();
			new MusicPlayer();
			second.Window.RaiseKeyDown(Uno.Platform.Key.Home);
			Assert.False(second.Window.IsClosed);
			second.Window.RaiseKeyDown(Uno.Platform.Key.Escape);
			Assert.True(second.Window.IsClosed);
		}
	}
}
