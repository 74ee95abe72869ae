// Stand-in for the runtime's application object (Uno.Application): the current application, its
// window, the frame time the host advances, and the frame callbacks the host calls.
namespace Uno
{
	public class Application
	{
		public static Application Current { get; private set; }

		public Uno.Platform.Window Window { get; private set; }

		/// <summary>Seconds since the start, advanced by the host each frame.</summary>
		public double FrameTime { get; set; }

		public Float4 ClearColor { get; set; }

		public Application()
		{
			Current = this;
			Window = new Uno.Platform.Window();
			ClearColor = new Float4(0, 0, 0, 1);
		}

		public virtual void Update() { }
		public virtual void FixedUpdate() { }
		public virtual void Draw() { }
	}
}
