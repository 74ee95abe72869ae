/*
 * Runs the whole demo through its generated entry point and its host loop. Start calls
 * __Program__b00.Main, then reads the non-public RootNode field of the current application by
 * reflection to reach the Scene1 root. The first test patches private animation data and adds
 * DrawLog components before running one frame, checks audio, framebuffer balance and the programs
 * drawn, then shortens the animation so Run ends by itself. The second test runs the built
 * Demo.dll in its own dotnet process and ends it by writing Escape on its standard input.
 */
using Uno;
using Uno.Scenes;
using Xunit;

namespace Demo.Tests
{
	public class StartTests
	{
		static Scene1 Start(out Application app)
		{
			__Program__b00.Main();
			app = Application.Current;
			return (Scene1)typeof(SceneApplication).GetField("RootNode", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(app);
		}

		[Fact]
		public void MainAndTheHostRunTheWholeSceneUntilTheAnimationEnds()
		{
			Application app;
			var scene = Start(out app);
			Everythingspawner.MusicPlayer player = null;
			for (int i = 0; i < scene.Children.Count; i++)
				player = scene.Children[i] as Everythingspawner.MusicPlayer ?? player;
			var channel = Private.Get<Experimental.Audio.Channel>(player, "_chan");
			Assert.False(channel.IsPlaying);

			// The camera's field of view follows its curve.
			Private.Get<float[]>(scene, "Animation_anim_6_left")[0] = 45;
			Private.Get<float[]>(scene, "Animation_anim_6_right")[0] = 45;
			// Both particle nodes and the grid draw their child once per particle or tile.
			var logs = new DrawLog[3];
			var owners = new[] { "Scenographyparticles1", "ParticleEngine2k1", "GridController1" };
			for (int i = 0; i < owners.Length; i++)
				((Entity)Private.Get<Entity>(scene, owners[i]).Children[0]).Components.Add(logs[i] = new DrawLog());
			int locked = FramebufferPool.LockedCount;
			Assert.True(Host.Host.Frame(app, 0) > 0);
			Assert.Equal(45f, Private.Get<Frustum>(scene, "Camera1Camera").FovDegrees);
			Assert.True(channel.IsPlaying);
			// The locked count must match its value before the frame, so everything the frame
			// locks from the pool is released by its end.
			Assert.Equal(locked, FramebufferPool.LockedCount);
			Assert.All(logs, log => Assert.NotEmpty(log.Positions));
			Assert.All(logs[2].Rotations, rotation => Assert.True(float.IsFinite(rotation.X)));

			var drawn = Registry.Drawn();
			// The G-buffer and emissive passes, depth of field, glow, the cube spline, the radial
			// blur and every overlay layer, the vignette last.
			foreach (var program in new[] { 32, 35, 57, 67, 68, 63, 65, 66, 70, 71, 90, 91, 92, 93, 94, 95, 96 })
				Assert.Contains(program, drawn);
			Assert.Equal(96, drawn[drawn.Count - 1]);

			// At the animation's end the window closes and the loop stops.
			Private.Get<Animation>(scene, "Animation").Length = 0.1;
			int frames = Host.Host.Run(app);
			Assert.True(app.Window.IsClosed);
			Assert.InRange(frames, 6, 8);
		}

		[Fact]
		public void EscapeOnStandardInputEndsTheRunEarly()
		{
			// Runs Demo.dll from the test output folder under dotnet, quoting the path so spaces
			// survive; both streams are redirected so the test can type into it and read what it
			// prints.
			var start = new System.Diagnostics.ProcessStartInfo("dotnet", "\"" + System.IO.Path.Combine(System.AppContext.BaseDirectory, "Demo.dll") + "\"")
			{
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				UseShellExecute = false,
			};
			using (var process = System.Diagnostics.Process.Start(start))
			{
				process.StandardInput.WriteLine("Escape");
				// ReadToEnd returns only once the process closes its output, so the wait that
				// follows mostly bounds a hung run at 60 s.
				string output = process.StandardOutput.ReadToEnd();
				Assert.True(process.WaitForExit(60000));
				Assert.Equal(0, process.ExitCode);
				var ended = System.Text.RegularExpressions.Regex.Match(output, @"ended after (\d+) frames");
				Assert.True(ended.Success, output);
				// The printed count must be below 60, so the run ended on the key press rather
				// than on the animation.
				Assert.InRange(int.Parse(ended.Groups[1].Value), 0, 59);
			}
		}
	}
}
