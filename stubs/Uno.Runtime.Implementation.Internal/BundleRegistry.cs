// Stand-in for the runtime's bundle registry (Uno.Runtime.Implementation.Internal.BundleRegistry):
// numbered slots holding the program's assets. Enqueued files are read from the output folder's
// assets/ on the first Get of their slot.
namespace Uno.Runtime.Implementation.Internal
{
	/// <summary>A file registered as it is, not decoded.</summary>
	public class BundleFile
	{
		public string Path { get; private set; }
		public BundleFile(string path) { Path = path; }
	}

	public static class BundleRegistry
	{
		static object[] _items = new object[0];
		static System.Func<object>[] _pending = new System.Func<object>[0];

		public static void Init(int count)
		{
			_items = new object[count];
			_pending = new System.Func<object>[count];
		}

		static string AssetPath(string file)
		{
			var path = System.IO.Path.Combine(System.AppContext.BaseDirectory, "assets", file);
			if (!System.IO.File.Exists(path))
				throw new System.IO.FileNotFoundException("Bundle file '" + file + "' is missing", path);
			return path;
		}

		static void Enqueue(int slot, System.Func<object> load)
		{
			CheckSlot(slot);
			_pending[slot] = load;
		}

		public static void EnqueueTexture2D(int slot, string file)
		{
			Enqueue(slot, () =>
			{
				var image = StbImageSharp.ImageResult.FromMemory(System.IO.File.ReadAllBytes(AssetPath(file)), StbImageSharp.ColorComponents.RedGreenBlueAlpha);
				return new Uno.Graphics.Texture2D(new Int2(image.Width, image.Height), Uno.Graphics.Format.RGBA8888, image.Data);
			});
		}

		public static void EnqueueFontFace(int slot, string file)
		{
			Enqueue(slot, () => new Uno.Content.Fonts.FontFace(file, System.IO.File.ReadAllBytes(AssetPath(file))));
		}

		public static void EnqueueBuffer(int slot, string file)
		{
			Enqueue(slot, () => new Buffer(System.IO.File.ReadAllBytes(AssetPath(file))));
		}

		public static void RegisterBundleFile(int slot, string file)
		{
			Enqueue(slot, () => new BundleFile(AssetPath(file)));
		}

		public static void Register(int slot, object item)
		{
			CheckSlot(slot);
			_pending[slot] = null;
			_items[slot] = item;
		}

		public static object Get(int slot)
		{
			CheckSlot(slot);
			if (_pending[slot] != null)
			{
				_items[slot] = _pending[slot]();
				_pending[slot] = null;
			}
			if (_items[slot] == null)
				throw new System.InvalidOperationException("Bundle registry slot " + slot + " holds nothing");
			return _items[slot];
		}

		static void CheckSlot(int slot)
		{
			if (slot < 0 || slot >= _items.Length)
				throw new System.ArgumentOutOfRangeException("slot", "Bundle registry slot " + slot + " is outside the " + _items.Length + " slots");
		}
	}
}
