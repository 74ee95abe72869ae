/*
 * Draws a scene node, optionally through a multi-pass radial blur, then stacks full-screen layers
 * over it. The constructor sets effect defaults and calls init_DrawCalls, which builds one unit
 * quad and one GL draw call per layer and must run before any OnDraw. Each frame, OnDraw either
 * renders the children into a pooled framebuffer, ping-pongs it through the blur shader and
 * composites the result, or renders the children directly. It then blends a tinted overlay, a
 * bundled image, noise, snow, a second overlay and a vignette, each gated by its own property.
 * Most properties are plain backing-field accessors that OnDraw reads, with designer attributes
 * grouping them.
 */
using Uno;
using Uno.Designer;
using Uno.Graphics;
using Uno.Scenes;


namespace EverythingSpawner
{
	public class TextStuff:Node
	{

		/// <summary>
		/// Sets the values OnDraw reads. With Debugging true and RadialBlur 0, the blur branch is
		/// skipped until both change. Center ends as (0.20, -0.30) because the later lines
		/// overwrite both components. init_DrawCalls comes last and must precede the first draw,
		/// since OnDraw uses the buffers and draw calls it creates.
		/// </summary>
		public TextStuff()
		{

			Center = new Float2(0,0);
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
			init_DrawCalls();

		}

		/// <summary>
		/// Five bundled images for the image layer. Index is clamped against this length, so the
		/// valid slots are 0 to 4.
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
		/// Written only through Index and starts at 0. OnDraw truncates it, so 2.7 selects
		/// textures[2].
		/// </summary>
		private float index;

		/// <summary>
		/// Origin of the radial blur, sent to the blur shader. CenterX and CenterY write into it
		/// directly.
		/// </summary>
		public Float2 Center;

		/// <summary>
		/// Scales the noise offset in OnDraw. This class never changes it, so the noise stays still
		/// unless a caller updates it.
		/// </summary>
		public float AnimTime { get { return _AnimTime; } set { _AnimTime = value; } }

		/// <summary>
		/// While true, OnDraw skips the blur branch whatever RadialBlur holds.
		/// </summary>
		public bool Debugging { get { return _Debugging; } set {  _Debugging = value;  } }

		/// <summary>
		/// Write-only. The setter clamps to 0..Length-1, so 7 becomes 4 and -1 becomes 0, which
		/// keeps the texture lookup in OnDraw in bounds.
		/// </summary>
		[Group("Image overlay")]
		public float Index { set {  index = Math.Clamp(value, 0.0f, textures.Length - 1); }
						
		}

		/// <summary>
		/// Range only describes the designer control, and the setter stores any value. OnDraw skips
		/// this layer at 0.01 or below.
		/// </summary>
		[Range(0.0f, 1.0f)]
		[Group("First overlay")]
		[DesignerName("Overlay Alpha")]
		public float OverlayAlpha { get { return _OverlayAlpha; } set { _OverlayAlpha = value; } }
		
		[Group("First overlay")] [Color]
		[DesignerName("overlay Color")]
		public Float3 OverlayColor { get { return _OverlayColor; } set { _OverlayColor = value; } }


		/// <summary>
		/// Base opacity of the image layer. OnDraw subtracts a per-frame flicker amount from it.
		/// </summary>
		[Range(0.0f, 1.0f)]
		[DesignerName("Image alpha")]
		[Group("Image overlay")]
		public float Alpha { get { return _Alpha; } set { _Alpha = value; } }

		/// <summary>
		/// Upper bound on how far the image opacity drops each frame.
		/// </summary>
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

		/// <summary>
		/// Only exactly 1 switches the image from additive to alpha blending. Any other value keeps
		/// it additive.
		/// </summary>
		[Group("Image overlay")]
		public float Inverted { get { return _Inverted; } set { _Inverted = value; } }

		[Group("InvertColor")] [Color]
		public Float3 InvertColor { set {  _InvertColor = value; } }


		/// <summary>
		/// Multiplied by 10 before reaching the shader. The layer draws above 0.0001 rather than
		/// the 0.01 threshold the other layers use.
		/// </summary>
		[Range(0.0f, 1.0f)]
		[Group("Image overlay")]
		public float SnowAlpha { get { return _SnowAlpha; } set { _SnowAlpha = value; } }

		[Range(0.0f, 1.0f)]
		[Group("Image overlay")]
		public float NoiseAlpha { get { return _NoiseAlpha; } set { _NoiseAlpha = value; } }

		/// <summary>
		/// Turns on the multiplicative vignette, which OnDraw draws last.
		/// </summary>
		public bool Vignette { get { return _Vignette; } set {  _Vignette = value;  } }


		/// <summary>
		/// Opacity of a second tinted layer, drawn after noise and snow with the same draw call as
		/// the first overlay.
		/// </summary>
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


		/// <summary>
		/// Acts as a switch: only exactly 1 enables the blur branch in OnDraw.
		/// </summary>
		[Group("Radial blur")]
		public float RadialBlur { get { return _RadialBlur; } set { _RadialBlur = value; } }

		/// <summary>
		/// Starting scale factor N of the blur taps. The constructor default 0.9927 lies inside
		/// this range.
		/// </summary>
		[Range(0.97f, 1.03f)]
		[Group("Radial blur")]
		public float Zoom { get { return _Zoom; } set { _Zoom = value; } }

		/// <summary>
		/// Starting ratio B between successive tap weights of the blur.
		/// </summary>
		[Range(0.80f, 1.0f)]
		[Group("Radial blur")]
		public float Blend { get { return _Blend; } set { _Blend = value; } }

		/// <summary>
		/// Number of blur passes. At 0 or less the loop never runs, and the composite samples the
		/// unblurred scene.
		/// </summary>
		[Range(1.0f, 10.0f)]
		[Group("Radial blur")]
		public int Passes { get { return _Passes; } set { _Passes = value; } }

		/// <summary>
		/// Fraction of the viewport size the blur buffers use.
		/// </summary>
		[Range(0.50f, 1.0f)]
		[Group("Radial blur")]
		public float Resolution { get { return _Resolution; } set { _Resolution = value; } }

		[Range(0.0f, 3.0f)]
		[Group("Radial blur")]
		public float Brightness { get { return _Brightness; } set { _Brightness = value; } }

		/// <summary>
		/// Write-only. It changes only the X component of Center.
		/// </summary>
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


		/// <summary>
		/// Order matters here. The scene goes down first, blurred or not, then each enabled layer
		/// blends over what is already in the target. Later layers cover earlier ones, and the
		/// vignette darkens everything drawn before it.
		/// </summary>
		protected override void OnDraw()
		{
			if (RadialBlur == 1 && !Debugging)
			{
				
				// Passes 0 and 1 swap between the raw scene buffer and buffer A. From pass 2 on,
				// output alternates between the half-size B and C buffers.
				int blurDirections = 2;
				var resolution = Uno.Scenes.Context.Viewport.Size;
				// Truncating cast. For example, a 1280×720 viewport at Resolution 0.5 gives
				// 640×360, and B and C below get 320×180.
				resolution.X = (int)(resolution.X * Resolution);
				resolution.Y = (int)(resolution.Y * Resolution);
				// Four buffers are borrowed from the pool here and returned at the end of this
				// branch. Only the buffer the scene renders into passes true as the third
				// argument.
				var rawSceneFramebuffer = FramebufferPool.Lock(resolution, Format.RGBA8888,  true);
				var blurFramebufferA = FramebufferPool.Lock(resolution, Format.RGBA8888, false);

				var blurFramebufferB = FramebufferPool.Lock(resolution / 2, Format.RGBA8888, false );
				var blurFramebufferC = FramebufferPool.Lock(resolution / 2, Format.RGBA8888, false);

				// Children draw into the raw buffer, cleared to opaque black with depth 1, instead
				// of the current target. Popping afterwards restores that target for the
				// composite.
				Uno.Scenes.Context.PushRenderTarget(rawSceneFramebuffer, true);
				
				Uno.Scenes.Context.Clear(new Float4(0, 0, 0, 1.0f), 1.0f);
				base.OnDraw();

				Uno.Scenes.Context.PopRenderTarget();

				var fbIn = rawSceneFramebuffer;
				var fbOut = blurFramebufferA;

				// N and B start from the properties and are raised to the fourth power after every
				// pass.
				var radialBlurN = Zoom;
				var radialBlurB = Blend;

				for (var i = 0; i < Passes; i++)
				{
					var radialBlurNSqr = radialBlurN * radialBlurN;
					var radialBlurBSqr = radialBlurB * radialBlurB;

					// Divides by the geometric sum 1+B+B²+B³, so the four weights add up to 1 and
					// brightness is kept. With Blend 0.96, norm = 1/3.77 ≈ 0.265; at Blend 1, 0.25.
					var norm = 1 / (1 + radialBlurB + radialBlurBSqr + radialBlurB * radialBlurBSqr);

					Uno.Scenes.Context.PushRenderTarget(fbOut, true);
					_radialBlurDraw.DepthTestEnabled = false;
					_radialBlurDraw.Use();
					_radialBlurDraw.Attrib(0, VertexAttributeType.Float2, _radialBlurVertices, 8, 0);
					// After the unscaled weight norm come three scale/weight pairs: (N, B·norm),
					// (N², B²·norm) and (N³, B³·norm). With defaults, the first pass sends scales
					// of about 0.9927, 0.9854 and 0.9782.
					_radialBlurDraw.Uniform(1, Center);
					_radialBlurDraw.Uniform(2, norm);
					_radialBlurDraw.Uniform(3, radialBlurN);
					_radialBlurDraw.Uniform(4, radialBlurB * norm);
					_radialBlurDraw.Uniform(5, radialBlurNSqr);
					_radialBlurDraw.Uniform(6, radialBlurBSqr * norm);
					_radialBlurDraw.Uniform(7, radialBlurNSqr * radialBlurN);
					_radialBlurDraw.Uniform(8, radialBlurB * radialBlurBSqr * norm);
					_radialBlurDraw.Sampler(9, fbIn.ColorBuffer);
					_radialBlurDraw.Draw(6, IndexType.UShort, _radialBlurIndices);
					Uno.Scenes.Context.PopRenderTarget();

					// N⁴ and B⁴ are the powers after N³ and B³, so each pass continues the series
					// where the last ended. With Zoom 0.9927, N runs 0.9927, 0.971, 0.889 over the
					// first three passes.
					radialBlurN = radialBlurNSqr * radialBlurNSqr;
					radialBlurB = radialBlurBSqr * radialBlurBSqr;
				
					// With the default 4 passes, the passes write A, then the raw buffer, then A,
					// then B, and the loop ends with fbIn = B. From i = 2 on, even i picks B and
					// odd i picks C for the next pass.
					var previousIn = fbIn;
					fbIn = fbOut;
					fbOut = i > blurDirections - 1 ? ((i & 1) != 0 ? blurFramebufferC : blurFramebufferB) : previousIn;
				}


				// No render target is pushed, so the composite draws into the caller's target. It
				// samples whichever buffer the last pass wrote.
				_compositeDraw.Use();
				_compositeDraw.Attrib(0, VertexAttributeType.Float2, _compositeVertices, 8, 0);
				_compositeDraw.Uniform(1, Brightness);
				_compositeDraw.Sampler(2, fbIn.ColorBuffer);
				_compositeDraw.Draw(6, IndexType.UShort, _compositeIndices);


				// Released only after the composite, which still reads fbIn from one of these
				// buffers.
				FramebufferPool.Release(rawSceneFramebuffer);
				FramebufferPool.Release(blurFramebufferA);
				FramebufferPool.Release(blurFramebufferB);
				FramebufferPool.Release(blurFramebufferC);
			}
			else
			{
				// Without blur, children draw straight into the current target.
				base.OnDraw();
			}



			// Standard alpha blend of a flat color over the scene.
			if (OverlayAlpha > 0.01f)
			{
				_overlayDraw.BlendEnabled = true;
				_overlayDraw.BlendSrcRgb = BlendOperand.SrcAlpha;
				_overlayDraw.BlendDstRgb = BlendOperand.OneMinusSrcAlpha;
				_overlayDraw.DepthTestEnabled = false;
				_overlayDraw.Use();
				_overlayDraw.Attrib(0, VertexAttributeType.Float2, _overlayVertices, 8, 0);
				_overlayDraw.Uniform(1, new Float4(OverlayColor, OverlayAlpha));
				_overlayDraw.Draw(6, IndexType.UShort, _overlayIndices);
			}


			if (Alpha > 0.01f)
			{
				// Additive by default, so black pixels in the image leave the scene unchanged.
				BlendOperand blendSrc = BlendOperand.One;
				BlendOperand blendDst = BlendOperand.One;
				if (Inverted == 1)
				{
					blendSrc = BlendOperand.SrcAlpha;
					blendDst = BlendOperand.OneMinusSrcAlpha;
				}
				_imageDraw.BlendEnabled = true;
				_imageDraw.BlendSrcRgb = blendSrc;
				_imageDraw.BlendSrcAlpha = blendSrc;
				_imageDraw.BlendDstRgb = blendDst;
				_imageDraw.BlendDstAlpha = blendDst;
				_imageDraw.DepthTestEnabled = false;
				_imageDraw.Use();
				_imageDraw.Attrib(0, VertexAttributeType.Float2, _imageVertices, 8, 0);
				_imageDraw.Uniform(1, OverlayCutoff);
				_imageDraw.Uniform(2, CutoffAlpha);
				// The subtracted term swings between 0 and Flicker with frame time. With Alpha 1
				// and Flicker 0.5, the opacity sent lies between 0.5 and 1.
				_imageDraw.Uniform(3, Alpha - Math.Abs(Math.Sin((float)Application.Current.FrameTime * 35.3f) * Math.Cos((float)Application.Current.FrameTime * 24.3f) * Flicker));
				// The truncating cast of the clamped index always lands in 0..4.
				_imageDraw.Sampler(4, textures[(int)(index)]);
				_imageDraw.Draw(6, IndexType.UShort, _imageIndices);
			}
			

			if (NoiseAlpha > 0.01f)
			{
				_noiseDraw.BlendEnabled = true;
				_noiseDraw.BlendSrcRgb = BlendOperand.SrcAlpha;
				_noiseDraw.BlendDstRgb = BlendOperand.OneMinusSrcAlpha;
				_noiseDraw.DepthTestEnabled = false;
				_noiseDraw.Use();
				_noiseDraw.Attrib(0, VertexAttributeType.Float2, _noiseVertices, 8, 0);
				// The offset grows with AnimTime at different rates per axis. For example,
				// AnimTime 2 gives (18, 14).
				_noiseDraw.Uniform(1, AnimTime * new Float2(9, 7));
				_noiseDraw.Uniform(2, NoiseAlpha);
				_noiseDraw.Sampler(3, noise);
				_noiseDraw.Draw(6, IndexType.UShort, _noiseIndices);
			}

			if (SnowAlpha > 0.0001f)
			{
				_snowDraw.BlendEnabled = true;
				_snowDraw.BlendSrcRgb = BlendOperand.SrcAlpha;
				_snowDraw.BlendDstRgb = BlendOperand.OneMinusSrcAlpha;
				_snowDraw.DepthTestEnabled = false;
				_snowDraw.Use();
				_snowDraw.Attrib(0, VertexAttributeType.Float2, _snowVertices, 8, 0);
				// Tinted with the first overlay's color rather than a color of its own.
				_snowDraw.Uniform(1, OverlayColor);
				_snowDraw.Uniform(2, SnowAlpha * 10);
				_snowDraw.Sampler(3, vignette_snow);
				_snowDraw.Draw(6, IndexType.UShort, _snowIndices);
			}

			// Shares _overlayDraw with the first overlay, so the blend state is set again here
			// instead of relying on the earlier block, which may have been skipped.
			if (OverlayOverlayAlpha > 0.01f)
			{
				_overlayDraw.BlendEnabled = true;
				_overlayDraw.BlendSrcRgb = BlendOperand.SrcAlpha;
				_overlayDraw.BlendDstRgb = BlendOperand.OneMinusSrcAlpha;
				_overlayDraw.DepthTestEnabled = false;
				_overlayDraw.Use();
				_overlayDraw.Attrib(0, VertexAttributeType.Float2, _lastOverlayVertices, 8, 0);
				_overlayDraw.Uniform(1, new Float4(OverlayOverlayColor, OverlayOverlayAlpha));
				_overlayDraw.Draw(6, IndexType.UShort, _lastOverlayIndices);
			}


			if (Vignette) 
			{
				_vignetteDraw.BlendEnabled = true;
				// Zero/SrcColor gives destination × texture color. White texels leave the scene as
				// it is, and darker texels darken it.
				_vignetteDraw.BlendSrcRgb = BlendOperand.Zero;
				_vignetteDraw.BlendDstRgb = BlendOperand.SrcColor;
				_vignetteDraw.DepthTestEnabled = false;
				_vignetteDraw.Use();
				_vignetteDraw.Attrib(0, VertexAttributeType.Float2, _vignetteVertices, 8, 0);
				_vignetteDraw.Sampler(1, vignette);
				_vignetteDraw.Draw(6, IndexType.UShort, _vignetteIndices);
			}

		}
		/// <summary>
		/// Index and vertex buffers, one pair per layer, all holding the same quad. They are filled
		/// by init_DrawCalls.
		/// </summary>
		Uno.Graphics.IndexBuffer _radialBlurIndices;
		Uno.Graphics.VertexBuffer _radialBlurVertices;
		Uno.Graphics.IndexBuffer _compositeIndices;
		Uno.Graphics.VertexBuffer _compositeVertices;
		Uno.Graphics.IndexBuffer _overlayIndices;
		Uno.Graphics.VertexBuffer _overlayVertices;
		Uno.Graphics.IndexBuffer _imageIndices;
		Uno.Graphics.VertexBuffer _imageVertices;
		Uno.Graphics.IndexBuffer _noiseIndices;
		Uno.Graphics.VertexBuffer _noiseVertices;
		Uno.Graphics.IndexBuffer _snowIndices;
		Uno.Graphics.VertexBuffer _snowVertices;
		Uno.Graphics.IndexBuffer _lastOverlayIndices;
		Uno.Graphics.VertexBuffer _lastOverlayVertices;
		Uno.Graphics.IndexBuffer _vignetteIndices;
		Uno.Graphics.VertexBuffer _vignetteVertices;
		/// <summary>
		/// One draw call per shader program. The two overlay layers share _overlayDraw.
		/// </summary>
		Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _radialBlurDraw;
		Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _compositeDraw;
		Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _overlayDraw;
		Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _imageDraw;
		Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _noiseDraw;
		Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _snowDraw;
		Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _vignetteDraw;
		/// <summary>
		/// Builds the GPU resources OnDraw needs. It runs once, from the constructor.
		/// </summary>
		void init_DrawCalls()
		{
			// Unit quad from (0,0) to (1,1). Each Float2 is 8 bytes, which matches the stride of 8
			// passed to Attrib in OnDraw.
			Uno.Float2[] quadVertices = 
			new Uno.Float2[]
			{
			new Uno.Float2(0, 0),new Uno.Float2(1, 0),new Uno.Float2(1, 1),new Uno.Float2(0, 1)
			};
			// Two triangles, 0-1-2 and 2-3-0, which is why every Draw call uses 6 indices.
			ushort[] quadIndices = 
			new ushort[]
			{ 0, 1, 2, 2, 3, 0}
			;
			// Each layer gets its own immutable copy of the same quad data.
			_radialBlurIndices = new Uno.Graphics.IndexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadIndices), Uno.Graphics.BufferUsage.Immutable );
			_radialBlurVertices = new Uno.Graphics.VertexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadVertices), Uno.Graphics.BufferUsage.Immutable );
			_compositeIndices = new Uno.Graphics.IndexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadIndices), Uno.Graphics.BufferUsage.Immutable );
			_compositeVertices = new Uno.Graphics.VertexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadVertices), Uno.Graphics.BufferUsage.Immutable );
			_overlayIndices = new Uno.Graphics.IndexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadIndices), Uno.Graphics.BufferUsage.Immutable );
			_overlayVertices = new Uno.Graphics.VertexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadVertices), Uno.Graphics.BufferUsage.Immutable );
			_imageIndices = new Uno.Graphics.IndexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadIndices), Uno.Graphics.BufferUsage.Immutable );
			_imageVertices = new Uno.Graphics.VertexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadVertices), Uno.Graphics.BufferUsage.Immutable );
			_noiseIndices = new Uno.Graphics.IndexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadIndices), Uno.Graphics.BufferUsage.Immutable );
			_noiseVertices = new Uno.Graphics.VertexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadVertices), Uno.Graphics.BufferUsage.Immutable );
			_snowIndices = new Uno.Graphics.IndexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadIndices), Uno.Graphics.BufferUsage.Immutable );
			_snowVertices = new Uno.Graphics.VertexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadVertices), Uno.Graphics.BufferUsage.Immutable );
			_lastOverlayIndices = new Uno.Graphics.IndexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadIndices), Uno.Graphics.BufferUsage.Immutable );
			_lastOverlayVertices = new Uno.Graphics.VertexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadVertices), Uno.Graphics.BufferUsage.Immutable );
			_vignetteIndices = new Uno.Graphics.IndexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadIndices), Uno.Graphics.BufferUsage.Immutable );
			_vignetteVertices = new Uno.Graphics.VertexBuffer( Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(quadVertices), Uno.Graphics.BufferUsage.Immutable );
			// Each draw call wraps a GL program fetched from the bundle. The casts assume those
			// entries are GLProgram instances.
			_radialBlurDraw = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram) Uno.Runtime.Implementation.Internal.BundleRegistry.Get(90));
			_compositeDraw = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram) Uno.Runtime.Implementation.Internal.BundleRegistry.Get(91));
			_overlayDraw = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram) Uno.Runtime.Implementation.Internal.BundleRegistry.Get(92));
			_imageDraw = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram) Uno.Runtime.Implementation.Internal.BundleRegistry.Get(93));
			_noiseDraw = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram) Uno.Runtime.Implementation.Internal.BundleRegistry.Get(94));
			_snowDraw = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram) Uno.Runtime.Implementation.Internal.BundleRegistry.Get(95));
			_vignetteDraw = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram) Uno.Runtime.Implementation.Internal.BundleRegistry.Get(96));
		}
	}
}
