using System.Text.RegularExpressions;
using Uno.Runtime.Implementation.Internal;
using Uno.Runtime.Implementation.ShaderBackends.OpenGL;

namespace Demo.Tests
{
	/// <summary>
	/// Fills the bundle registry with the GL programs and images that __Program__b00.Main
	/// registers, read from its source, without starting the scene.
	/// </summary>
	static class Registry
	{
		static string Source()
		{
			var dir = new System.IO.DirectoryInfo(System.AppContext.BaseDirectory);
			while (!System.IO.File.Exists(System.IO.Path.Combine(dir.FullName, "src", "__Program__b00.cs")))
				dir = dir.Parent;
			return System.IO.File.ReadAllText(System.IO.Path.Combine(dir.FullName, "src", "__Program__b00.cs"));
		}

		public static void Load()
		{
			var source = Source();
			BundleRegistry.Init(97);
			foreach (Match m in Regex.Matches(source, @"EnqueueTexture2D\((\d+), ""([^""]+)""\)"))
				BundleRegistry.EnqueueTexture2D(int.Parse(m.Groups[1].Value), m.Groups[2].Value);
			foreach (Match m in Regex.Matches(source, @"Register\((\d+), [\w.]*GLProgram\.Create\(@""([^""]*)"", @""([^""]*)"", (\d+), (\d+), new string\[\]\{([^}]*)\}\)\)"))
			{
				var names = m.Groups[6].Value.Replace("\"", "").Replace(" ", "").Split(',');
				BundleRegistry.Register(int.Parse(m.Groups[1].Value), GLProgram.Create(m.Groups[2].Value, m.Groups[3].Value, int.Parse(m.Groups[4].Value), int.Parse(m.Groups[5].Value), names));
			}
		}

		/// <summary>The registry slots of the programs drawn since the list was last cleared.</summary>
		public static System.Collections.Generic.List<int> Drawn()
		{
			var slots = new System.Collections.Generic.List<int>();
			foreach (var program in GLDrawCall.DrawnThisFrame)
				for (int slot = 25; slot < 97; slot++)
					if (BundleRegistry.Get(slot) == program)
						slots.Add(slot);
			return slots;
		}
	}
}
