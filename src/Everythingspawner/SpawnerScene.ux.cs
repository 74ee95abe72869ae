using Uno;
using Uno.Designer;
using Uno.Graphics;
using Uno.Scenes;


namespace EverythingSpawner
{
	/// <summary>
	/// Node that draws its children, optionally through a radial blur, then stacks full-screen
	/// layers in a fixed order: first tint, picture, noise, snow, last tint, vignette. Each later
	/// layer blends over everything drawn before it, so reordering the blocks in OnDraw changes the
	/// result.
	/// </summary>
	public class TextStuff:Node
	{

		public TextStuff()
		{

			// Center is replaced here and then both components are overwritten below, so the
			// default blur center is (0.20, -0.30).
			Center = new Float2(0,0);
			// Debugging starts true, so the blur path in OnDraw stays off until Debugging is set
			// false and RadialBlur is exactly 1.
			Debugging = true;
			RGBDistort = 0;
			Alpha = 1;
			Inverted = 0;
			RadialBlur = 0;
			Zoom = 0.9927f;
			Blend = 0.960f;
			Passes = 4;
			Resolution = 0.5f;
			Brightness = 1.20f;
			Center.X = 0.20f;
			Center.Y = -0.30f;
			// Creates the draw calls and quad buffers that OnDraw uses. It must run before the
			// first draw.
			init_DrawCalls();

		}

		/// <summary>
		/// Pictures the image overlay picks from. The Index setter clamps against this length, so
		/// adding an entry widens the valid Index range.
		/// </summary>
		Texture2D[] textures = new [] {
			(Texture2D)Uno.Runtime.Implementation.Internal.BundleRegistry.Get(6),
			(Texture2D)Uno.Runtime.Implementation.Internal.BundleRegistry.Get(7),
			(Texture2D)Uno.Runtime.Implementation.Internal.BundleRegistry.Get(8),
			(Texture2D)Uno.Runtime.Implementation.Internal.BundleRegistry.Get(9),
			(Texture2D)Uno.Runtime.Implementation.Internal.BundleRegistry.Get(10)
			};
		Texture2D vignette_snow = (Texture2D)Uno.Runtime.Implementation.Internal.BundleRegistry.Get(5);
		Texture2D noise = (Texture2D)Uno.Runtime.Implementation.Internal.BundleRegistry.Get(4);
		Texture2D vignette = (Texture2D)Uno.Runtime.Implementation.Internal.BundleRegistry.Get(3);
		/// <summary>
		/// Only written through the clamped Index setter. It is truncated to an int when used, so
		/// 3.7 selects textures[3].
		/// </summary>
		private float index;

		public Float2 Center;

		public float AnimTime { get { return _AnimTime; } set { _AnimTime = value; } }

		public bool Debugging { get { return _Debugging; } set {  _Debugging = value;  } }

		[Group("Image overlay")]
		public float Index { set {  index = Math.Clamp(value, 0.0f, textures.Length - 1); }
						
		}

		[Range(0.0f, 1.0f)]
		[Group("First overlay")]
		[DesignerName("Overlay Alpha")]
		public float OverlayAlpha { get { return _OverlayAlpha; } set { _OverlayAlpha = value; } }
		
		[Group("First overlay")] [Color]
		[DesignerName("overlay Color")]
		public Float3 OverlayColor { get { return _OverlayColor; } set { _OverlayColor = value; } }


		[Range(0.0f, 1.0f)]
		[DesignerName("Image alpha")]
		[Group("Image overlay")]
		public float Alpha { get { return _Alpha; } set { _Alpha = value; } }

		[DesignerName("Image flicker")]
		[Range(0.0f, 0.50f)]
		[Group("Image overlay")]
		public float Flicker { get { return _Flicker; } set { _Flicker = value; } }

		[Group("Image overlay")]
		[Color]
		public Float3 OverlayCutoff { get { return _OverlayCutoff; } set { _OverlayCutoff = value; } }


		[Range(0.0f, 1.0f)]
		[Group("Image overlay")]
		public float CutoffAlpha { get { return _CutoffAlpha; } set { _CutoffAlpha = value; } }

		[Group("Image overlay")]
		public float Inverted { get { return _Inverted; } set { _Inverted = value; } }

		[Group("InvertColor")] [Color]
		public Float3 InvertColor { set {  _InvertColor = value; } }


		[Range(0.0f, 1.0f)]
		[Group("Image overlay")]
		public float SnowAlpha { get { return _SnowAlpha; } set { _SnowAlpha = value; } }

		[Range(0.0f, 1.0f)]
		[Group("Image overlay")]
		public float NoiseAlpha { get { return _NoiseAlpha; } set { _NoiseAlpha = value; } }

		public bool Vignette { get { return _Vignette; } set {  _Vignette = value;  } }


		[Group("Last overlay")]
		[Range(0.0f, 1.0f)]
		[DesignerName("Overlay overlay Alpha")]
		public float OverlayOverlayAlpha { get { return _OverlayOverlayAlpha; } set { _OverlayOverlayAlpha = value; } }

		[Group("Last overlay")]
		[Color]
		[DesignerName("Overlay overlay Color")]
		public Float3 OverlayOverlayColor { get { return _OverlayOverlayColor; } set { _OverlayOverlayColor = value; } }

		[Group("RGB Distort")]
		public float RGBDistort { get { return _RGBDistort; } set { _RGBDistort = value; } }


		[Group("Radial blur")]
		public float RadialBlur { get { return _RadialBlur; } set { _RadialBlur = value; } }

		[Range(0.97f, 1.03f)]
		[Group("Radial blur")]
		public float Zoom { get { return _Zoom; } set { _Zoom = value; } }

		[Range(0.80f, 1.0f)]
		[Group("Radial blur")]
		public float Blend { get { return _Blend; } set { _Blend = value; } }

		[Range(1.0f, 10.0f)]
		[Group("Radial blur")]
		public int Passes { get { return _Passes; } set { _Passes = value; } }

		[Range(0.50f, 1.0f)]
		[Group("Radial blur")]
		public float Resolution { get { return _Resolution; } set { _Resolution = value; } }

		[Range(0.0f, 3.0f)]
		[Group("Radial blur")]
		public float Brightness { get { return _Brightness; } set { _Brightness = value; } }

		[Group("Radial blur")]
		[Range(-1, 1)]
		public float CenterX { set { Center.X = value; } }

		[Group("Radial blur")]
		[Range(-1, 1)]
		public float CenterY { set { Center.Y = value; } }

		float _AnimTime;
		bool _Debugging;

		[Range(0.0f, 1.0f)]
		[Group("First overlay")]
		[DesignerName("Overlay Alpha")]
		float _OverlayAlpha;


		[Group("First overlay")] [Color]
		[DesignerName("overlay Color")]
		Float3 _OverlayColor;


		[Range(0.0f, 1.0f)]
		[DesignerName("Image alpha")]
		[Group("Image overlay")]
		float _Alpha;

		[DesignerName("Image flicker")]
		[Range(0.0f, 0.50f)]
		[Group("Image overlay")]
		float _Flicker;


		[Group("Image overlay")] [Color]
		Float3 _OverlayCutoff;

		[Group("Image overlay")] [Range(0.0f, 1.0f)]
		float _CutoffAlpha;

		[Group("Image overlay")]
		float _Inverted;

		[Group("InvertColor")] [Color]
		Float3 _InvertColor;

		[Range(0.0f, 1.0f)]
		[Group("Image overlay")]
		float _SnowAlpha;
		
		[Range(0.0f, 1.0f)]
		[Group("Image overlay")]
		float _NoiseAlpha;

		bool _Vignette;

		[Group("Last overlay")]
		[Range(0.0f, 1.0f)]
		[DesignerName("Overlay overlay Alpha")]
		float _OverlayOverlayAlpha;

		[Group("Last overlay")]
		[Color]
		[DesignerName("Overlay overlay Color")]
		Float3 _OverlayOverlayColor;

		[Group("RGB Distort")]
		float _RGBDistort;

		[Group("Radial blur")]
		float _RadialBlur;
		[Range(0.97f, 1.03f)]
		[Group("Radial blur")]
		float _Zoom;


		[Range(0.80f, 1.0f)]
		[Group("Radial blur")]
		float _Blend;

		[Range(1.0f, 10.0f)]
		[Group("Radial blur")]
		int _Passes;

		[Range(0.50f, 1.0f)]
		[Group("Radial blur")]
		float _Resolution;

		[Range(0.0f, 3.0f)]
		[Group("Radial blur")]
		float _Brightness;


		protected override void OnDraw()
		{
			TextStuff node = this;

			// Exact float comparison: only a RadialBlur of exactly 1 enables the blur, so 0.999
			// renders unblurred.
			if (RadialBlur == 1 && !Debugging)
			{
				
				int blurDirections = 2;
				// The blur buffers are scaled by Resolution and truncated to int. At Resolution
				// 0.5 a 1920x1080 viewport gives 960x540, and B and C get half that, 480x270.
				var resolution = Uno.Scenes.Context.Viewport.Size;
				resolution.X = (int)(resolution.X * node.Resolution);
				resolution.Y = (int)(resolution.Y * node.Resolution);
				var rawSceneFramebuffer = FramebufferPool.Lock(resolution, Format.RGBA8888,  true);
				var blurFramebufferA = FramebufferPool.Lock(resolution, Format.RGBA8888, false);

				var blurFramebufferB = FramebufferPool.Lock(resolution / 2, Format.RGBA8888, false );
				var blurFramebufferC = FramebufferPool.Lock(resolution / 2, Format.RGBA8888, false);

				// The children are rendered into an offscreen buffer first, so the blur reads the
				// scene instead of whatever is already on screen.
				Uno.Scenes.Context.PushRenderTarget(rawSceneFramebuffer, true);
				
				// Clears to opaque black and depth 1.0, so children depth-test against a fresh
				// buffer each frame.
				Uno.Scenes.Context.Clear(new Float4(0, 0, 0, 1.0f), 1.0f);
				base.OnDraw();

				Uno.Scenes.Context.PopRenderTarget();

				var fbIn = rawSceneFramebuffer;
				var fbOut = blurFramebufferA;

				var radialBlurN = node.Zoom;
				var radialBlurB = node.Blend;

				// Each pass takes four zoomed taps, at zoom factors 1, N, N² and N³, with weights
				// norm, B·norm, B²·norm and B³·norm.
				for (var i = 0; i < node.Passes; i++)
				{
					var radialBlurNSqr = radialBlurN * radialBlurN;
					var radialBlurBSqr = radialBlurB * radialBlurB;

					// Divides by the geometric sum 1+B+B²+B³, so the four weights add up to 1 and
					// brightness is kept. With Blend 0.96, norm = 1/3.77 ≈ 0.265; at Blend 1, 0.25.
					var norm = 1 / (1 + radialBlurB + radialBlurBSqr + radialBlurB * radialBlurBSqr);

					Uno.Scenes.Context.PushRenderTarget(fbOut, true);
					_draw_d6ed369a.DepthTestEnabled = false;
					_draw_d6ed369a.Use();
					_draw_d6ed369a.Attrib(0, VertexAttributeType.Float2, OnDraw_VertexData_d6ed369a_2_5_3, 8, 0);
					_draw_d6ed369a.Uniform(1, Center);
					_draw_d6ed369a.Uniform(2, norm);
					_draw_d6ed369a.Uniform(3, radialBlurN);
					_draw_d6ed369a.Uniform(4, radialBlurB * norm);
					_draw_d6ed369a.Uniform(5, radialBlurNSqr);
					_draw_d6ed369a.Uniform(6, radialBlurBSqr * norm);
					_draw_d6ed369a.Uniform(7, radialBlurNSqr * radialBlurN);
					_draw_d6ed369a.Uniform(8, radialBlurB * radialBlurBSqr * norm);
					_draw_d6ed369a.Sampler(9, fbIn.ColorBuffer);
					_draw_d6ed369a.Draw(6, IndexType.UShort, OnDraw_VertexData_d6ed369a_2_5_2);
					Uno.Scenes.Context.PopRenderTarget();

					// Raising N and B to the fourth power makes the next pass's taps continue
					// where this one ended. Two passes at Zoom 0.9927 span zoom factors 1 down to
					// N⁷ ≈ 0.950, and Blend 0.96 becomes about 0.849 for the second pass.
					radialBlurN = radialBlurNSqr * radialBlurNSqr;
					radialBlurB = radialBlurBSqr * radialBlurBSqr;
				
					var previousIn = fbIn;
					fbIn = fbOut;
					// Ping-pong so that a pass never reads and writes the same buffer. Passes 0
					// and 1 swap between the full-size raw and A buffers. From pass 2 on, output
					// alternates between half-size B (even i) and C (odd i), so later passes run
					// at lower resolution.
					fbOut = i > blurDirections - 1 ? ((i & 1) != 0 ? blurFramebufferC : blurFramebufferB) : previousIn;
				}


				// Composites the last written buffer (fbIn after the swap) onto the outer render
				// target, scaled by Brightness.
				_draw_d6ed3639.Use();
				_draw_d6ed3639.Attrib(0, VertexAttributeType.Float2, OnDraw_VertexData_d6ed3639_2_5_3, 8, 0);
				_draw_d6ed3639.Uniform(1, node.Brightness);
				_draw_d6ed3639.Sampler(2, fbIn.ColorBuffer);
				_draw_d6ed3639.Draw(6, IndexType.UShort, OnDraw_VertexData_d6ed3639_2_5_2);


				// All four buffers go back to the pool every frame, including those left unused
				// when Passes is small.
				FramebufferPool.Release(rawSceneFramebuffer);
				FramebufferPool.Release(blurFramebufferA);
				FramebufferPool.Release(blurFramebufferB);
				FramebufferPool.Release(blurFramebufferC);
			}
			else
			{
				base.OnDraw();
			}



			// Layers at or below 0.01 alpha are skipped entirely instead of being drawn invisibly.
			if (OverlayAlpha > 0.01f)
			{
				_draw_d6ed36dc.BlendEnabled = true;
				_draw_d6ed36dc.BlendSrcRgb = BlendOperand.SrcAlpha;
				_draw_d6ed36dc.BlendDstRgb = BlendOperand.OneMinusSrcAlpha;
				_draw_d6ed36dc.DepthTestEnabled = false;
				_draw_d6ed36dc.Use();
				_draw_d6ed36dc.Attrib(0, VertexAttributeType.Float2, OnDraw_VertexData_d6ed36dc_2_5_3, 8, 0);
				_draw_d6ed36dc.Uniform(1, new Float4(node.OverlayColor, node.OverlayAlpha));
				_draw_d6ed36dc.Draw(6, IndexType.UShort, OnDraw_VertexData_d6ed36dc_2_5_2);
			}


			if (Alpha > 0.01f)
			{
				// The picture is added (One, One) by default, which only brightens. Inverted == 1
				// switches to normal alpha blending. As with RadialBlur, this is an exact
				// comparison.
				BlendOperand blendSrc = BlendOperand.One;
				BlendOperand blendDst = BlendOperand.One;
				if (Inverted == 1)
				{
					blendSrc = BlendOperand.SrcAlpha;
					blendDst = BlendOperand.OneMinusSrcAlpha;
				}
				_draw_d6ed367b.BlendEnabled = true;
				_draw_d6ed367b.BlendSrcRgb = blendSrc;
				_draw_d6ed367b.BlendSrcAlpha = blendSrc;
				_draw_d6ed367b.BlendDstRgb = blendDst;
				_draw_d6ed367b.BlendDstAlpha = blendDst;
				_draw_d6ed367b.DepthTestEnabled = false;
				_draw_d6ed367b.Use();
				_draw_d6ed367b.Attrib(0, VertexAttributeType.Float2, OnDraw_VertexData_d6ed367b_2_5_3, 8, 0);
				_draw_d6ed367b.Uniform(1, node.OverlayCutoff);
				_draw_d6ed367b.Uniform(2, node.CutoffAlpha);
				// Alpha minus a flicker term. |sin(t·35.3)·cos(t·24.3)| stays in 0..1, so with
				// Alpha 1 and Flicker 0.5 the alpha passed in swings between 0.5 and 1 with frame
				// time.
				_draw_d6ed367b.Uniform(3, node.Alpha - Math.Abs(Math.Sin((float)Application.Current.FrameTime * 35.3f) * Math.Cos((float)Application.Current.FrameTime * 24.3f) * node.Flicker));
				_draw_d6ed367b.Sampler(4, textures[(int)(index)]);
				_draw_d6ed367b.Draw(6, IndexType.UShort, OnDraw_VertexData_d6ed367b_2_5_2);
			}
			

			if (NoiseAlpha > 0.01f)
			{
				_draw_d6ed371e.BlendEnabled = true;
				_draw_d6ed371e.BlendSrcRgb = BlendOperand.SrcAlpha;
				_draw_d6ed371e.BlendDstRgb = BlendOperand.OneMinusSrcAlpha;
				_draw_d6ed371e.DepthTestEnabled = false;
				_draw_d6ed371e.Use();
				_draw_d6ed371e.Attrib(0, VertexAttributeType.Float2, OnDraw_VertexData_d6ed371e_2_5_3, 8, 0);
				// The noise offset moves at different rates per axis, (9, 7) times AnimTime, so
				// the pattern drifts diagonally and does not repeat along one line.
				_draw_d6ed371e.Uniform(1, AnimTime * new Float2(9, 7));
				_draw_d6ed371e.Uniform(2, node.NoiseAlpha);
				_draw_d6ed371e.Sampler(3, noise);
				_draw_d6ed371e.Draw(6, IndexType.UShort, OnDraw_VertexData_d6ed371e_2_5_2);
			}

			// The threshold is lower than the other layers' because the value is multiplied by 10
			// below. SnowAlpha 0.05 reaches the shader as 0.5.
			if (SnowAlpha > 0.0001f)
			{
				_draw_d6ed36bd.BlendEnabled = true;
				_draw_d6ed36bd.BlendSrcRgb = BlendOperand.SrcAlpha;
				_draw_d6ed36bd.BlendDstRgb = BlendOperand.OneMinusSrcAlpha;
				_draw_d6ed36bd.DepthTestEnabled = false;
				_draw_d6ed36bd.Use();
				_draw_d6ed36bd.Attrib(0, VertexAttributeType.Float2, OnDraw_VertexData_d6ed36bd_2_5_3, 8, 0);
				// Snow is tinted with the first overlay's colour, so changing OverlayColor also
				// recolours the snow.
				_draw_d6ed36bd.Uniform(1, node.OverlayColor);
				_draw_d6ed36bd.Uniform(2, node.SnowAlpha * 10);
				_draw_d6ed36bd.Sampler(3, vignette_snow);
				_draw_d6ed36bd.Draw(6, IndexType.UShort, OnDraw_VertexData_d6ed36bd_2_5_2);
			}

			if (OverlayOverlayAlpha > 0.01f)
			{
				// Reuses the first overlay's draw call with its own quad buffers, so blend state
				// is set again here instead of relying on the earlier block.
				_draw_d6ed36dc.BlendEnabled = true;
				_draw_d6ed36dc.BlendSrcRgb = BlendOperand.SrcAlpha;
				_draw_d6ed36dc.BlendDstRgb = BlendOperand.OneMinusSrcAlpha;
				_draw_d6ed36dc.DepthTestEnabled = false;
				_draw_d6ed36dc.Use();
				_draw_d6ed36dc.Attrib(0, VertexAttributeType.Float2, OnDraw_VertexData_d6ed3760_2_5_3, 8, 0);
				_draw_d6ed36dc.Uniform(1, new Float4(node.OverlayOverlayColor, node.OverlayOverlayAlpha));
				_draw_d6ed36dc.Draw(6, IndexType.UShort, OnDraw_VertexData_d6ed3760_2_5_2);
			}


			if (Vignette) 
			{
				_draw_d6ed36ff.BlendEnabled = true;
				// Multiplicative blend: the result is destination × vignette colour. White leaves
				// pixels unchanged and darker texels darken them. It is drawn last, so it darkens
				// every layer above.
				_draw_d6ed36ff.BlendSrcRgb = BlendOperand.Zero;
				_draw_d6ed36ff.BlendDstRgb = BlendOperand.SrcColor;
				_draw_d6ed36ff.DepthTestEnabled = false;
				_draw_d6ed36ff.Use();
				_draw_d6ed36ff.Attrib(0, VertexAttributeType.Float2, OnDraw_VertexData_d6ed36ff_2_5_3, 8, 0);
				_draw_d6ed36ff.Sampler(1, vignette);
				_draw_d6ed36ff.Draw(6, IndexType.UShort, OnDraw_VertexData_d6ed36ff_2_5_2);
			}

		}
		Uno.Graphics.IndexBuffer OnDraw_VertexData_d6ed369a_2_5_2;
		Uno.Graphics.VertexBuffer OnDraw_VertexData_d6ed369a_2_5_3;
		Uno.Graphics.IndexBuffer OnDraw_VertexData_d6ed3639_2_5_2;
		Uno.Graphics.VertexBuffer OnDraw_VertexData_d6ed3639_2_5_3;
		Uno.Graphics.IndexBuffer OnDraw_VertexData_d6ed36dc_2_5_2;
		Uno.Graphics.VertexBuffer OnDraw_VertexData_d6ed36dc_2_5_3;
		Uno.Graphics.IndexBuffer OnDraw_VertexData_d6ed367b_2_5_2;
		Uno.Graphics.VertexBuffer OnDraw_VertexData_d6ed367b_2_5_3;
		Uno.Graphics.IndexBuffer OnDraw_VertexData_d6ed371e_2_5_2;
		Uno.Graphics.VertexBuffer OnDraw_VertexData_d6ed371e_2_5_3;
		Uno.Graphics.IndexBuffer OnDraw_VertexData_d6ed36bd_2_5_2;
		Uno.Graphics.VertexBuffer OnDraw_VertexData_d6ed36bd_2_5_3;
		Uno.Graphics.IndexBuffer OnDraw_VertexData_d6ed3760_2_5_2;
		Uno.Graphics.VertexBuffer OnDraw_VertexData_d6ed3760_2_5_3;
		Uno.Graphics.IndexBuffer OnDraw_VertexData_d6ed36ff_2_5_2;
		Uno.Graphics.VertexBuffer OnDraw_VertexData_d6ed36ff_2_5_3;
		Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _draw_d6ed369a;
		Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _draw_d6ed3639;
		Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _draw_d6ed36dc;
		Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _draw_d6ed367b;
		Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _draw_d6ed371e;
		Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _draw_d6ed36bd;
		Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _draw_d6ed36ff;
		void init_DrawCalls()
		{
			// Unit quad from (0,0) to (1,1), drawn as two triangles (0,1,2) and (2,3,0). Every
			// effect uses this shape, and each draw call gets its own buffer copies.
			Uno.Float2[] quadVertices = 
			new Uno.Float2[]
			{
			new Uno.Float2(0, 0),new Uno.Float2(1, 0),new Uno.Float2(1, 1),new Uno.Float2(0, 1)
			};
			ushort[] quadIndices = 
			new ushort[]
			{ 0, 1, 2, 2, 3, 0}
			;
			OnDraw_VertexData_d6ed369a_2_5_2 = new Uno.Graphics.IndexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadIndices), Uno.Graphics.BufferUsage.Immutable );
			OnDraw_VertexData_d6ed369a_2_5_3 = new Uno.Graphics.VertexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadVertices), Uno.Graphics.BufferUsage.Immutable );
			OnDraw_VertexData_d6ed3639_2_5_2 = new Uno.Graphics.IndexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadIndices), Uno.Graphics.BufferUsage.Immutable );
			OnDraw_VertexData_d6ed3639_2_5_3 = new Uno.Graphics.VertexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadVertices), Uno.Graphics.BufferUsage.Immutable );
			OnDraw_VertexData_d6ed36dc_2_5_2 = new Uno.Graphics.IndexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadIndices), Uno.Graphics.BufferUsage.Immutable );
			OnDraw_VertexData_d6ed36dc_2_5_3 = new Uno.Graphics.VertexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadVertices), Uno.Graphics.BufferUsage.Immutable );
			OnDraw_VertexData_d6ed367b_2_5_2 = new Uno.Graphics.IndexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadIndices), Uno.Graphics.BufferUsage.Immutable );
			OnDraw_VertexData_d6ed367b_2_5_3 = new Uno.Graphics.VertexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadVertices), Uno.Graphics.BufferUsage.Immutable );
			OnDraw_VertexData_d6ed371e_2_5_2 = new Uno.Graphics.IndexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadIndices), Uno.Graphics.BufferUsage.Immutable );
			OnDraw_VertexData_d6ed371e_2_5_3 = new Uno.Graphics.VertexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadVertices), Uno.Graphics.BufferUsage.Immutable );
			OnDraw_VertexData_d6ed36bd_2_5_2 = new Uno.Graphics.IndexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadIndices), Uno.Graphics.BufferUsage.Immutable );
			OnDraw_VertexData_d6ed36bd_2_5_3 = new Uno.Graphics.VertexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadVertices), Uno.Graphics.BufferUsage.Immutable );
			OnDraw_VertexData_d6ed3760_2_5_2 = new Uno.Graphics.IndexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadIndices), Uno.Graphics.BufferUsage.Immutable );
			OnDraw_VertexData_d6ed3760_2_5_3 = new Uno.Graphics.VertexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadVertices), Uno.Graphics.BufferUsage.Immutable );
			OnDraw_VertexData_d6ed36ff_2_5_2 = new Uno.Graphics.IndexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadIndices), Uno.Graphics.BufferUsage.Immutable );
			OnDraw_VertexData_d6ed36ff_2_5_3 = new Uno.Graphics.VertexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadVertices), Uno.Graphics.BufferUsage.Immutable );
			_draw_d6ed369a = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram) Uno.Runtime.Implementation.Internal.BundleRegistry.Get(90));
			_draw_d6ed3639 = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram) Uno.Runtime.Implementation.Internal.BundleRegistry.Get(91));
			_draw_d6ed36dc = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram) Uno.Runtime.Implementation.Internal.BundleRegistry.Get(92));
			_draw_d6ed367b = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram) Uno.Runtime.Implementation.Internal.BundleRegistry.Get(93));
			_draw_d6ed371e = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram) Uno.Runtime.Implementation.Internal.BundleRegistry.Get(94));
			_draw_d6ed36bd = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram) Uno.Runtime.Implementation.Internal.BundleRegistry.Get(95));
			_draw_d6ed36ff = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram) Uno.Runtime.Implementation.Internal.BundleRegistry.Get(96));
		}
	}
}
