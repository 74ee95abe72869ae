using Uno.Graphics;

namespace Uno.Scenes
{
	/// <summary>
	/// The drawing state shared by the scene graph: frame counters, and the camera, pass and
	/// render-target stacks. With no render target pushed, the window's back buffer is the target.
	/// </summary>
	public static class Context
	{
		static readonly System.Collections.Generic.Stack<Entity> _cameras = new System.Collections.Generic.Stack<Entity>();
		static readonly System.Collections.Generic.Stack<Pass> _passes = new System.Collections.Generic.Stack<Pass>();
		static readonly System.Collections.Generic.Stack<RenderTargetEntry> _renderTargets = new System.Collections.Generic.Stack<RenderTargetEntry>();
		static readonly Pass _defaultPass = new DefaultPass();
		static readonly RenderTarget _backbuffer = new RenderTarget(new Int2(0, 0));

		public static int FrameIndex { get; private set; }
		public static int FixedFrameIndex { get; private set; }

		public static float ResolutionMultiplier { get; set; }

		static Context()
		{
			ResolutionMultiplier = 1;
		}

		public static Entity Camera { get { return _cameras.Count > 0 ? _cameras.Peek() : null; } }

		/// <summary>True when the current camera has a frustum to look through.</summary>
		public static bool HasCamera { get { return Camera != null && Camera.Frustum != null; } }

		public static void PushCamera(Entity camera) { _cameras.Push(camera); }
		public static void PopCamera() { _cameras.Pop(); }

		public static Pass Pass { get { return _passes.Count > 0 ? _passes.Peek() : _defaultPass; } }

		public static void PushPass(Pass pass) { _passes.Push(pass); }
		public static void PopPass() { _passes.Pop(); }

		public static RenderTarget RenderTarget
		{
			get
			{
				if (_renderTargets.Count > 0)
					return _renderTargets.Peek().RenderTarget;
				_backbuffer.Size = Application.Current.Window.Size;
				return _backbuffer;
			}
		}

		/// <summary>The area drawn to: the whole of the current render target.</summary>
		public static RenderTarget Viewport { get { return RenderTarget; } }

		/// <summary>The aspect ratio cameras use: the current target's, or the one kept when it was
		/// pushed.</summary>
		public static float Aspect
		{
			get
			{
				if (_renderTargets.Count > 0)
					return _renderTargets.Peek().Aspect;
				var size = RenderTarget.Size;
				return (float)size.X / size.Y;
			}
		}

		public static Float2 VirtualResolution { get { return (Float2)RenderTarget.Size / ResolutionMultiplier; } }

		/// <summary>
		/// Makes rt the current target. With keepAspect the aspect ratio in force stays, so a
		/// smaller offscreen copy of the screen is drawn with the screen's proportions.
		/// </summary>
		public static void PushRenderTarget(RenderTarget rt, bool keepAspect)
		{
			float aspect = keepAspect ? Aspect : (float)rt.Size.X / rt.Size.Y;
			_renderTargets.Push(new RenderTargetEntry(rt, aspect));
		}

		public static void PopRenderTarget() { _renderTargets.Pop(); }

		/// <summary>Clears the current target. There is no GPU here, so nothing is kept to
		/// clear.</summary>
		public static void Clear(Float4 color, float depth)
		{
		}

		/// <summary>Draws what the batching engine has queued into the current target.</summary>
		public static void Flush()
		{
			Uno.Scenes.Batching.MeshBatchingEngine.Singleton.Flush();
		}

		/// <summary>
		/// Draws one frame of the tree under root into the window, through camera when one is given,
		/// then lets the framebuffer pool age its temporary framebuffers.
		/// </summary>
		public static void DrawScene(INode root, Entity camera)
		{
			if (camera != null)
				PushCamera(camera);
			root.Draw();
			Flush();
			if (camera != null)
				PopCamera();
			FramebufferPool.Update();
		}

		public static void UpdateScene(INode root)
		{
			FrameIndex++;
			root.Update();
		}

		public static void FixedUpdateScene(INode root)
		{
			FixedFrameIndex++;
			root.FixedUpdate();
		}
	}
}
