namespace Uno.Scenes
{
	/// <summary>
	/// An object lent for a number of frames. Each frame's end takes one frame off; when none are
	/// left, or it is killed, the object goes back to its pool and HasObject turns false.
	/// </summary>
	public class Temporal<T> where T : class
	{
		T _object;
		int _framesLeft;

		public Temporal(T obj, int framesToLive)
		{
			_object = obj;
			_framesLeft = framesToLive;
		}

		public bool HasObject { get { return _object != null && _framesLeft > 0; } }
		public T Object { get { return HasObject ? _object : null; } }

		public void ExtendLife(int frames) { _framesLeft += frames; }
		public void Kill() { _framesLeft = 0; }

		/// <summary>Ends one frame; returns the object once its life is over, then never
		/// again.</summary>
		internal T EndFrame()
		{
			if (_framesLeft > 0)
				_framesLeft--;
			if (_framesLeft > 0 || _object == null)
				return null;
			var expired = _object;
			_object = null;
			return expired;
		}
	}

	/// <summary>
	/// Hands out framebuffers, reusing a released one of the same size, format and depth before
	/// making a new one.
	/// </summary>
	public class FramebufferPoolImpl
	{
		readonly Uno.Collections.List<Uno.Graphics.Framebuffer> _free = new Uno.Collections.List<Uno.Graphics.Framebuffer>();
		readonly Uno.Collections.List<Temporal<Uno.Graphics.Framebuffer>> _temporals = new Uno.Collections.List<Temporal<Uno.Graphics.Framebuffer>>();

		/// <summary>How many framebuffers are out of the pool: locked and not yet released.</summary>
		public int LockedCount { get; private set; }

		public Uno.Graphics.Framebuffer Lock(int width, int height, Uno.Graphics.Format format, bool depth)
		{
			LockedCount++;
			for (int i = 0; i < _free.Count; i++)
			{
				var fb = _free[i];
				if (fb.Size.X == width && fb.Size.Y == height && fb.Format == format && fb.HasDepth == depth)
				{
					_free.RemoveAt(i);
					return fb;
				}
			}
			return new Uno.Graphics.Framebuffer(new Int2(width, height), format, depth);
		}

		public void Release(Uno.Graphics.Framebuffer fb)
		{
			LockedCount--;
			_free.Add(fb);
		}

		public Temporal<Uno.Graphics.Framebuffer> GetTemporal(int width, int height, Uno.Graphics.Format format, bool depth, int framesToLive)
		{
			var temporal = new Temporal<Uno.Graphics.Framebuffer>(Lock(width, height, format, depth), framesToLive);
			_temporals.Add(temporal);
			return temporal;
		}

		/// <summary>Ends a frame for every temporal framebuffer and takes back the expired
		/// ones.</summary>
		public void Update()
		{
			for (int i = _temporals.Count; i-- > 0; )
			{
				var expired = _temporals[i].EndFrame();
				if (expired == null)
					continue;
				_temporals.RemoveAt(i);
				Release(expired);
			}
		}
	}
}
