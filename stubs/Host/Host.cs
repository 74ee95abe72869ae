// Stand-in for the host program that loads the demo: the process entry point. It runs the
// program's Main, then frames at a fixed 1/60 s step with no sleeping until the window closes,
// printing one line each simulated second. A line on standard input naming a key (such as
// Escape) presses and releases that key on the window.
namespace Host
{
	public static class Host
	{
		public const double Step = 1.0 / 60.0;

		static readonly System.Collections.Concurrent.ConcurrentQueue<Uno.Platform.Key> _keys = new System.Collections.Concurrent.ConcurrentQueue<Uno.Platform.Key>();

		public static int Main()
		{
			var reader = new System.Threading.Thread(ReadKeys) { IsBackground = true };
			reader.Start();
			__Program__b00.Main();
			int frames = Run(Uno.Application.Current);
			System.Console.WriteLine("ended after " + frames + " frames");
			return 0;
		}

		static void ReadKeys()
		{
			string line;
			while ((line = System.Console.In.ReadLine()) != null)
			{
				Uno.Platform.Key key;
				if (System.Enum.TryParse(line.Trim(), true, out key))
					_keys.Enqueue(key);
				else if (line.Trim().Length > 0)
					System.Console.Error.WriteLine("unknown key: " + line.Trim());
			}
		}

		/// <summary>Runs frames until the window is closed; returns how many ran.</summary>
		public static int Run(Uno.Application app)
		{
			int frame = 0;
			while (!app.Window.IsClosed)
			{
				Uno.Platform.Key key;
				while (_keys.TryDequeue(out key))
				{
					app.Window.RaiseKeyDown(key);
					app.Window.RaiseKeyUp(key);
				}
				int draws = Frame(app, frame * Step);
				frame++;
				if (frame % 60 == 0)
					System.Console.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "time {0:0.00} s  frame {1}  draw calls {2}", frame * Step, frame, draws));
			}
			return frame;
		}

		/// <summary>One frame at time seconds: update, then draw. Returns its draw calls.</summary>
		public static int Frame(Uno.Application app, double time)
		{
			Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall.DrawnThisFrame.Clear();
			app.FrameTime = time;
			app.Update();
			app.Draw();
			return Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall.DrawnThisFrame.Count;
		}
	}
}
