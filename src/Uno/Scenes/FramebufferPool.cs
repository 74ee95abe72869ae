/*
 * Static front for one shared FramebufferPoolImpl. Every call forwards to that instance, so its
 * locking and update state are global to the program. The size-less Lock overload takes its size
 * from the current viewport.
 */
namespace Uno.Scenes
{
	public static class FramebufferPool
	{
		/// <summary>
		/// A single instance, created when the type is initialized and shared by all callers.
		/// </summary>
		static FramebufferPoolImpl framebufferPool = new FramebufferPoolImpl();

		public static Temporal<Uno.Graphics.Framebuffer> GetTemporal(int width, int height, Uno.Graphics.Format format, bool depth, int framesToLive)
		{
			return framebufferPool.GetTemporal(width, height, format, depth, framesToLive);
		}

		public static Uno.Graphics.Framebuffer Lock(Int2 size, Uno.Graphics.Format format, bool depth)
		{
			return Lock(size.X, size.Y, format, depth);
		}

		public static Uno.Graphics.Framebuffer Lock(int width, int height, Uno.Graphics.Format format, bool depth)
		{
			return framebufferPool.Lock(width, height, format, depth);
		}

		public static Uno.Graphics.Framebuffer Lock(Uno.Graphics.Format format, bool depth)
		{
			// Reads Context.Viewport.Size at the moment of the call, so the result follows the
			// current viewport.
			return Lock(Context.Viewport.Size.X, Context.Viewport.Size.Y, format, depth);
		}

		public static void Release(Uno.Graphics.Framebuffer fb)
		{
			framebufferPool.Release(fb);
		}

		public static void Update()
		{
			framebufferPool.Update();
		}

		/// <summary>How many framebuffers are locked and not yet released.</summary>
		public static int LockedCount { get { return framebufferPool.LockedCount; } }
	}
}
