using System;
using Uno;
using Uno.Graphics;
using Uno.Scenes;
using Uno.Collections;
using Uno.Designer;


namespace Lorsara.CalreTec
{
    public class CalreTec : Uno.Scenes.Node
    {        
        private readonly GBuffer _gBuffer;
        private readonly AORenderer _ao;
        private readonly BilateralBlur _aoBlur;

        private readonly LightRenderer _lightRenderer;
        private readonly ShadowMapLightRenderer _shadowRenderer;
        private readonly EnvironmentLightRenderer _envRenderer;

        private readonly ResultBlitter _blitter;
           
        private readonly Frustum _cam;
        
        private EmissivePass _emissivePass;

        /// <summary>
        /// _gBuffer must exist before the renderers that take it. _ao, _aoBlur and _blitter must
        /// exist before the default property values, because those setters forward into them.
        /// </summary>
        public CalreTec()
        {
            _ao = new AORenderer();
            _aoBlur = new BilateralBlur();
            _emissivePass = new EmissivePass();
            _gBuffer = new GBuffer();
            _lightRenderer = new LightRenderer(_gBuffer);
            _shadowRenderer = new ShadowMapLightRenderer(_gBuffer, DrawScene);
            _envRenderer = new EnvironmentLightRenderer(_gBuffer);
            _blitter = new ResultBlitter(_gBuffer);

            Enabled = true;
            AOEnabled = true;
            AOMultiplier = 5;
            AOExponent = 2;
            AORadius = 10;
            AOBias = 0.001f;
            AOEps = 10;
            BBEnabled = true;
            BBNormalEffect = 30;
            BBDepthEffect = 1;
            AOMaxScreenRadius = 0.24f;
            DOFPasses = 5;
            Supersampling = true;
            DOFFocusRange = 500;
            LEnabled = true;
            LShadows = true;

            // _cam is attached to its own entity with a Transform, so RenderLights can set
            // _cam.Entity.Transform and push that entity as the camera.
            _cam = new Frustum(1, 1, 1, 1000000);
            var camEnt = new Entity();
            camEnt.Components.Add(new Transform());
            camEnt.Components.Add(_cam);
            init_DrawCalls();

        }

        public bool Enabled
        {
            get { return _Enabled; }
            set { _Enabled = value; }
        }

        // visual parameters that are controllable
        // ---------------------------------------

        bool _Enabled;

        [DesignerName("Ambient Color"), Color, Group("Environment")]
        public Uno.Float3 AOColor
        {
            get { return _ao.Color; }
            set { _ao.Color = value; }
        }
        
        // Direct Lighting

        [Group("Direct lights"), DesignerName("Enabled")]
        bool _LEnabled;
        [Group ("Direct lights"), DesignerName("Enabled")]
        public bool LEnabled
        {
            get { return _LEnabled; }
            set { _LEnabled = value; }
        }

        [Group("Direct lights"), DesignerName("Cast shadows")]
        bool _LShadows;
        [Group("Direct lights"), DesignerName("Cast shadows")]
        public bool LShadows
        {
            get { return _LShadows; }
            set { _LShadows = value; }
        }

        // Ambient Occlusion

        [Group("Ambient occlusion"), DesignerName("Enabled")]
        bool _AOEnabled;
        [Group("Ambient occlusion"), DesignerName("Enabled")]
        public bool AOEnabled
        {
            get { return _AOEnabled; }
            set { _AOEnabled = value; }
        }

        /// <summary>
        /// Write-only. The value is forwarded to the AO renderer and not kept here, and the same
        /// holds for the other setter-only effect properties.
        /// </summary>
        [Group("Ambient occlusion"), DesignerName("Darkness"), Range(0, 10)]
        public float AOMultiplier
        {
            set { _ao.Multiplier = value; }
        }

        [Group("Ambient occlusion"), DesignerName("Contrast"), Range(0, 20)]
        public float AOExponent
        {
            set { _ao.Exponent = value; }
        }

        [Group("Ambient occlusion"), DesignerName("Radius"), Range(0, 20)]
        public float AORadius
        {
            set { _ao.Radius = value; }
        }

        [Group("Ambient occlusion (tweaking)"), DesignerName("Hide tesselation"), Range(0, 0.1f)]
        public float AOBias
        {
            set { _ao.Bias = value; }
        }

        [Group("Ambient occlusion (tweaking)"), DesignerName("Scary epsilon"), Range(0, 100)]
        public float AOEps
        {
            set { _ao.Eps = value; }
        }

        // Bilateral blur

        [Group("Ambient occlusion (bilateral blur)"), DesignerName("Enabled")]
        bool _BBEnabled;
        [Group("Ambient occlusion (bilateral blur)"), DesignerName("Enabled")]
        public bool BBEnabled
        {
            get { return _BBEnabled; }
            set { _BBEnabled = value; }
        }

        [Group("Ambient occlusion (bilateral blur)"), DesignerName("Normal discr."), Range(0, 30)]
        public float BBNormalEffect
        {
            set { _aoBlur.NormalEffect = value; }
        }

        [Group("Ambient occlusion (bilateral blur)"), DesignerName("Depth discr."), Range(0, 3)]
        public float BBDepthEffect
        {
            set { _aoBlur.DepthEffect = value; }
        }

        [Group("Performance"), DesignerName("Max AO radius"), Range(0, 2)]
        public float AOMaxScreenRadius
        {
            set { _ao.MaxScreenRadius = value; }
        }

        [Group("Performance"), DesignerName("Blur passes"), Range(0,10)]
        public int DOFPasses
        {
            get { return _DOFPasses; }
            set { _DOFPasses = value; }
        }
        [Group("Performance"), DesignerName("Blur passes"), Range(0, 10)]
        int _DOFPasses;

        [Group("Performance"), Hide]
        public bool Supersampling
        {
            set { _Supersampling = value; }
        }
        [Group("Performance"), Hide]
        bool _Supersampling;
        
        // DOF
        
        [Group("Lens artifact simulation"), DesignerName("Enabled")]
        bool _DOFEnabled;
        [Group("Lens artifact simulation"), DesignerName("Enabled")]
        public bool DOFEnabled
        {
            get { return _DOFEnabled; }
            set { _DOFEnabled = value; }
        }

        /// <summary>
        /// Forwarded to the blitter, which also receives FocusDepth each frame.
        /// </summary>
        [Group("Lens artifact simulation"), DesignerName("Focus range"), Range(0,1000)]
        public float DOFFocusRange
        {
            set
            {
                _blitter.FocusRange = value;
            }
        }

        [Group("Lens artifact simulation"), DesignerName("Focus offset"), Range(-100, 100)]
        public float DOFFocusOffset
        {
            get { return _DOFFocusOffset; }
            set { _DOFFocusOffset = value; }
        }

        [Group("Lens artifact simulation"), DesignerName("Focus entity")]
        public Entity Focus { get { return _Focus; } set { _Focus = value; } }
        [Group("Lens artifact simulation"), DesignerName("Focus offset"), Range(-100, 100)]
        float _DOFFocusOffset;
        [Group("Lens artifact simulation"), DesignerName("Focus entity")]
        Entity _Focus;


        // Glow
        [Group("Intensity perception enhancement"), DesignerName("Enabled")]
        bool _GEnabled;
        [Group("Intensity perception enhancement"), DesignerName("Enabled")]
        public bool GEnabled
        {
            get { return _GEnabled; }
            set { _GEnabled = value; }
        }
        
        // draw override

        protected override void OnDraw()
        {
            // When the node is disabled, or during a depth pass, the children are drawn as plain
            // scene content and none of the effects run.
            if (!Enabled || Context.Pass is DepthPass)
            {
                base.OnDraw();
                return;
            }


            // BEGIN RENDER
            if (Context.Camera == null)
                return;

            // The pooled framebuffers are cleared to opaque black with depth 1 before use, so
            // nothing left over in them from earlier use can leak into this frame.
            var wholeScreenAO = FramebufferPool.Lock(Format.RGBA8888, false);
            Context.PushRenderTarget(wholeScreenAO, true);
            Context.Clear(new Float4(0, 0, 0, 1), 1);
            Context.PopRenderTarget();

            var aoBlurTmp = FramebufferPool.Lock(Format.RGBA8888, false);
            Context.PushRenderTarget(aoBlurTmp, true);
            Context.Clear(new Float4(0, 0, 0, 1), 1);
            Context.PopRenderTarget();

            // The two G-buffer fills must come before the AO, blur, MultiplyDiffuse and light
            // passes, because those all read _gBuffer. Each fill is a separate full scene draw.
            _gBuffer.DiffuseShininess.Begin();
            DrawScene();
            _gBuffer.DiffuseShininess.End();

            _gBuffer.NormalDepth.Begin();
            DrawScene();
            _gBuffer.NormalDepth.End();
            
            // wholeScreenAO stays the current target from here until the pop below. AO, the second
            // blur pass, MultiplyDiffuse, the lights and the emissive glow all accumulate into it.
            Context.PushRenderTarget(wholeScreenAO, true);
            Context.Clear(new Float4(AOColor, 1.0f), 1);

            // Render AO
            if (AOEnabled)
                _ao.Draw(_gBuffer);
            
            // The separable blur runs in a fixed order. The horizontal pass reads wholeScreenAO
            // and writes aoBlurTmp. The vertical pass then reads aoBlurTmp and writes back into
            // wholeScreenAO, which is current again after the pop. Swapping the targets would make
            // a pass read the texture it is writing.
            if (BBEnabled)
            {
                Context.PushRenderTarget(aoBlurTmp, true);
                _aoBlur.Direction = new Float2(1, 0);
                _aoBlur.Draw(_gBuffer, wholeScreenAO.ColorBuffer);
                Context.PopRenderTarget();
                _aoBlur.Direction = new Float2(0, 1);
                _aoBlur.Draw(_gBuffer, aoBlurTmp.ColorBuffer);
            }
            
            // multiply AO with Diffuse
            MultiplyDiffuse();

            // render lights
            RenderLights();
            
            // Render Emissive
            RenderEmissive(_gBuffer.DiffuseShininess.Framebuffer);

            Context.PopRenderTarget();

            var texSize = wholeScreenAO.Size;
            // Both DOF buffers take the full size of wholeScreenAO and are used as a ping-pong
            // pair.
            var downsampleA = FramebufferPool.Lock(texSize.X, texSize.Y, Format.RGBA8888, false);
            var downsampleB = FramebufferPool.Lock(texSize.X, texSize.Y, Format.RGBA8888, false);

            // Only with DOF is the blitter redirected into downsampleA. Otherwise it and the clear
            // below go straight to the caller's current target.
            if (DOFEnabled)
                 Context.PushRenderTarget(downsampleA, true);
            Context.Clear(new Float4(0, 0, 0, 1), 1);

            // The focus depth is the camera-to-focus-entity distance plus the offset. For example,
            // an entity 200 units away with offset -10 gives 190. Without a focus entity or its
            // transform, the offset alone is used as an absolute depth.
            _blitter.FocusDepth = (Focus != null && Focus.Transform != null) ?
                Vector.Length(Context.Camera.Transform.AbsolutePosition - Focus.Transform.AbsolutePosition) + DOFFocusOffset :
                DOFFocusOffset;

            _blitter.Draw(wholeScreenAO.ColorBuffer, DOFEnabled);

            if (DOFEnabled)
                Context.PopRenderTarget();

            if (DOFEnabled)
            {
                var buffer1 = downsampleA;
                var buffer2 = downsampleB;

                // Each iteration blurs horizontally and then vertically, swapping buffers after
                // each pass. This way buffer1 always holds the latest result. DOFPasses = 5 gives
                // 10 blur draws. DOFPasses = 0 blits downsampleA unblurred.
                for (int i = 0; i < DOFPasses; i++)
                {
                    Context.PushRenderTarget(buffer2, true);
                    Context.Clear(Uno.Application.Current.ClearColor, 1);
                    DirectionalBlur(buffer1.ColorBuffer, new Float2(1, 0));
                    Context.PopRenderTarget();

                    var tmp = buffer1;
                    buffer1 = buffer2;
                    buffer2 = tmp;

                    Context.PushRenderTarget(buffer2, true);
                    Context.Clear(Uno.Application.Current.ClearColor, 1);
                    DirectionalBlur(buffer1.ColorBuffer, new Float2(0, 1));
                    Context.PopRenderTarget();

                    tmp = buffer1;
                    buffer1 = buffer2;
                    buffer2 = tmp;
                }

                // Alpha is not written, so the final composite leaves the destination alpha as it
                // was.
                Blit(buffer1.ColorBuffer, false);
            }
            

            // Every framebuffer locked in this method is released here, and the G-buffer frames
            // are ended. An early return after the locks would leave them held.
            FramebufferPool.Release(downsampleA);
            FramebufferPool.Release(downsampleB);
            FramebufferPool.Release(wholeScreenAO);
            FramebufferPool.Release(aoBlurTmp);
            _gBuffer.DiffuseShininess.EndFrame();
            _gBuffer.NormalDepth.EndFrame();
        }

        // methods used in OnDraw
        // ----------------------

        void RenderEmissive(Framebuffer fb)
        {
            if (!GEnabled) return;
            Context.PushRenderTarget(fb, true);
            ClearColor();
            Context.PushPass(_emissivePass);
            DrawScene();
            Context.PopPass();
            // Context.RenderTarget is fb at this point, so the sizes follow it. For example,
            // 1280x720 gives 640x360, 320x180 and 160x90. Each level blurs the previous one.
            var blurRenderTarget1 = FramebufferPool.Lock(Context.RenderTarget.Size / 2, Format.RGBA8888, true);
            var blurRenderTarget2 = FramebufferPool.Lock(Context.RenderTarget.Size / 4, Format.RGBA8888, true);
            var blurRenderTarget3 = FramebufferPool.Lock(Context.RenderTarget.Size / 8, Format.RGBA8888, true);

            Context.PushRenderTarget(blurRenderTarget1, true);
            Context.Clear(new Float4(0), 1);
            BlitBlur(fb.ColorBuffer);

            Context.PushRenderTarget(blurRenderTarget2, true);
            Context.Clear(new Float4(0), 1);
            BlitBlur(blurRenderTarget1.ColorBuffer);

            Context.PushRenderTarget(blurRenderTarget3, true);
            Context.Clear(new Float4(0), 1);
            BlitBlur(blurRenderTarget2.ColorBuffer);

            // Four pops undo the three blur targets and fb, leaving wholeScreenAO current for the
            // additive blends.
            Context.PopRenderTarget();
            Context.PopRenderTarget();
            Context.PopRenderTarget();
            Context.PopRenderTarget();

            // The weights 0.1, 0.3, 0.4 and 0.5 sum to 1.3, so the glow adds more than the raw
            // emissive energy. The blurrier levels weigh more.
            BlitBlend(fb.ColorBuffer, 0.1f);
            BlitBlend(blurRenderTarget1.ColorBuffer, 0.3f);
            BlitBlend(blurRenderTarget2.ColorBuffer, 0.4f);
            BlitBlend(blurRenderTarget3.ColorBuffer, 0.5f);

            FramebufferPool.Release(blurRenderTarget2);
            FramebufferPool.Release(blurRenderTarget1);
            FramebufferPool.Release(blurRenderTarget3);
        }
        
        /// <summary>
        /// The frame camera's aspect, FOV, position and rotation are copied into _cam, so lights
        /// are drawn with the same view as the G-buffer. _cam keeps its own near 1 and far 1000000
        /// planes.
        /// </summary>
        void RenderLights()
        {
            if (!LEnabled) return;
            // needed for deferred lighting
            if (Context.Camera == null) throw new Exception("No camera set");
            _cam.Aspect = Context.Camera.Frustum.Aspect;
            _cam.UseContextAspect = Context.Camera.Frustum.UseContextAspect;
            _cam.FovDegrees = Context.Camera.Frustum.FovDegrees;
            _cam.Entity.Transform.AbsolutePosition = Context.Camera.FindTransform().AbsolutePosition;
            _cam.Entity.Transform.AbsoluteRotationQuaternion = Context.Camera.FindTransform().AbsoluteRotationQuaternion;
            Context.PushCamera(_cam.Entity);
            // Every Entity below this node is visited, and each of its Light components is drawn.
            TraverseType<Entity>(VisitEntity);
            Context.PopCamera();
        }

        void VisitEntity(Entity entity)
        {
            entity.Components.Each<Light>(VisitLight);
        }
        
        /// <summary>
        /// With shadows on, each light goes through both the light renderer and the shadow-map
        /// renderer. With shadows off, only the light renderer draws it. The environment renderer
        /// always receives every light.
        /// </summary>
        void VisitLight(Light light)
        {
            if (LShadows)
            {
                _lightRenderer.DrawShadows = false;
                light.Accept(_lightRenderer);
                light.Accept(_shadowRenderer);
            }
            else
            {
                _lightRenderer.DrawShadows = true;
                light.Accept(_lightRenderer);
            }
            light.Accept(_envRenderer);
        }

        // draw calls
        // ----------
        /*
        this draw call is used to clear the current buffer
        ClearColor_VertexData_47583a2b_2_5
        */
        IndexBuffer ClearColor_VertexData_47583a2b_2_5_2;
        VertexBuffer ClearColor_VertexData_47583a2b_2_5_3;
        Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _draw_47583a2b;
        void ClearColor()
        {              
            // This is a full-screen quad with depth test and depth write off, so clearing the
            // colour leaves the depth buffer as it is.
            _draw_47583a2b.DepthTestEnabled = false;
            _draw_47583a2b.WriteDepth = false;
            _draw_47583a2b.Use();
            _draw_47583a2b.Attrib(0, VertexAttributeType.Float, ClearColor_VertexData_47583a2b_2_5_3, 8, 0);
            _draw_47583a2b.Draw(6, IndexType.UShort, ClearColor_VertexData_47583a2b_2_5_2);
        }
        /*
        this draw call draws the current scene into the current render target.
        */
        void DrawScene()
        {
            if (Context.Camera == null)
                return;
            base.OnDraw();
            Context.Flush();
        }
        /*
        this draw call takes the diffuse component stored in the G-Buffer
        and multiplies it with the current render target.
        MultiplyDiffuse_VertexData_2d074001_2_5
        */
        IndexBuffer MultiplyDiffuse_VertexData_2d074001_2_5_2;
        VertexBuffer MultiplyDiffuse_VertexData_2d074001_2_5_3;
        Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _draw_2d074001;
        /// <summary>
        /// Blending with DstColor as source and Zero as destination gives dst * src. The current
        /// target, AO, is multiplied by the diffuse texture, and the previous target content is
        /// otherwise discarded.
        /// </summary>
        void MultiplyDiffuse()
        {      
            _draw_2d074001.BlendEnabled = true;
            _draw_2d074001.BlendSrcRgb = BlendOperand.DstColor;
            _draw_2d074001.BlendSrcAlpha = BlendOperand.DstColor;
            _draw_2d074001.BlendDstRgb = BlendOperand.Zero;
            _draw_2d074001.BlendDstAlpha = BlendOperand.Zero;
            _draw_2d074001.DepthTestEnabled = false;
            _draw_2d074001.Use();
            _draw_2d074001.Attrib(0, VertexAttributeType.Float, MultiplyDiffuse_VertexData_2d074001_2_5_3, 8, 0);
            _draw_2d074001.Sampler(1, _gBuffer.DiffuseShininess.Texture);
            _draw_2d074001.Draw(6, IndexType.UShort, MultiplyDiffuse_VertexData_2d074001_2_5_2);
        }
        /*
        this draw call takes the texture given as a parameter and does a blur on it.
        BlitBlur_VertexData_995fbf78_2_5
        */
        IndexBuffer BlitBlur_VertexData_995fbf78_2_5_2;
        VertexBuffer BlitBlur_VertexData_995fbf78_2_5_3;
        Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _draw_995fbf78;
        void BlitBlur(Texture2D texture)
        {
            // Only colour is written, so the alpha in the glow targets keeps its cleared value.
            _draw_995fbf78.WriteAlpha = false;
            _draw_995fbf78.Use();
            _draw_995fbf78.Attrib(0, VertexAttributeType.Float, BlitBlur_VertexData_995fbf78_2_5_3, 8, 0);
            // The four samples sit 1.5 texels away diagonally. For a 640-wide source, that is
            // 1.5/640, about 0.0023 in texture coordinates.
            _draw_995fbf78.Uniform(1, new Float2(1.5f / texture.Size.X, 1.5f / texture.Size.Y) * new Float2(-1, 1));
            _draw_995fbf78.Uniform(2, new Float2(1.5f / texture.Size.X, 1.5f / texture.Size.Y) * new Float2(1, 1));
            _draw_995fbf78.Uniform(3, new Float2(1.5f / texture.Size.X, 1.5f / texture.Size.Y) * new Float2(-1, -1));
            _draw_995fbf78.Uniform(4, new Float2(1.5f / texture.Size.X, 1.5f / texture.Size.Y) * new Float2(1, -1));
            _draw_995fbf78.Sampler(5, texture, SamplerState.LinearClamp);
            _draw_995fbf78.Draw(6, IndexType.UShort, BlitBlur_VertexData_995fbf78_2_5_2);
        }
        /*
        this draw call takes the texture provided and draws it multiplied by a factor called mul.
        It adds the resulting texture onto to the current render target.
        BlitBlend_VertexData_bbd1d40e_2_5
        */
        IndexBuffer BlitBlend_VertexData_bbd1d40e_2_5_2;
        VertexBuffer BlitBlend_VertexData_bbd1d40e_2_5_3;
        Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _draw_bbd1d40e;
        void BlitBlend(Texture2D texture, float mul)
        {
            // The shader puts mul in alpha: with the factors SrcAlpha and One, the texture scaled
            // by mul is added to the current target. Alpha is not written.
            _draw_bbd1d40e.BlendEnabled = true;
            _draw_bbd1d40e.BlendSrcRgb = BlendOperand.SrcAlpha;
            _draw_bbd1d40e.BlendDstRgb = BlendOperand.One;
            _draw_bbd1d40e.BlendSrcAlpha = BlendOperand.One;
            _draw_bbd1d40e.WriteAlpha = false;
            _draw_bbd1d40e.Use();
            _draw_bbd1d40e.Attrib(0, VertexAttributeType.Float, BlitBlend_VertexData_bbd1d40e_2_5_3, 8, 0);
            _draw_bbd1d40e.Uniform(1, mul);
            _draw_bbd1d40e.Sampler(2, texture, SamplerState.LinearClamp);
            _draw_bbd1d40e.Draw(6, IndexType.UShort, BlitBlend_VertexData_bbd1d40e_2_5_2);
        }
        /*
        this draw call takes a texture and blits it to the current render target. Optionally the alpha channel of the texture is also written to the render target.
        Blit_VertexData_16be9abb_2_5
        */
        IndexBuffer Blit_VertexData_16be9abb_2_5_2;
        VertexBuffer Blit_VertexData_16be9abb_2_5_3;
        Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _draw_16be9abb;
        void Blit(Texture2D texture, bool writeAlpha)
        {
            _draw_16be9abb.WriteAlpha = writeAlpha;
            _draw_16be9abb.Use();
            _draw_16be9abb.Attrib(0, VertexAttributeType.Float, Blit_VertexData_16be9abb_2_5_3, 8, 0);
            _draw_16be9abb.Sampler(1, texture, SamplerState.LinearClamp);
            _draw_16be9abb.Draw(6, IndexType.UShort, Blit_VertexData_16be9abb_2_5_2);
        }
        /*
        this draw call takes a texture and a direction and blurs the texture along that direction.
        The result is drawn onto the current render target.
        DirectionalBlur_VertexData_c8d8ab4d_2_5
        */
         
        IndexBuffer DirectionalBlur_VertexData_c8d8ab4d_2_5_2;
        VertexBuffer DirectionalBlur_VertexData_c8d8ab4d_2_5_3;
        Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _draw_c8d8ab4d;
        void DirectionalBlur(Texture2D tex, Float2 dir)
        {
            _draw_c8d8ab4d.DepthTestEnabled = false;
            _draw_c8d8ab4d.WriteDepth = false;
            _draw_c8d8ab4d.Use();
            _draw_c8d8ab4d.Attrib(0, VertexAttributeType.Float, DirectionalBlur_VertexData_c8d8ab4d_2_5_3, 8, 0);
            // The direction is scaled to one texel. For a 1920x1080 texture, (1,0) becomes
            // (1/1920, 0) and (0,1) becomes (0, 1/1080).
            _draw_c8d8ab4d.Uniform(1, new Uno.Float2(dir.X / tex.Size.X, dir.Y / tex.Size.Y));
            _draw_c8d8ab4d.Sampler(2, tex);
            _draw_c8d8ab4d.Draw(6, IndexType.UShort, DirectionalBlur_VertexData_c8d8ab4d_2_5_2);
        }       
        /// <summary>
        /// Every draw call uses the same unit-square quad, built from two triangles with indices
        /// 0,1,2 and 2,3,0. The stride of 8 is two floats per vertex.
        /// </summary>
        void init_DrawCalls()
        {
            // The coordinates run from 0 to 1, so each quad covers the whole target once.
            Uno.Float2[] ClearColor_VertexData_47583a2b_2_5_1 = new Uno.Float2[]{new Uno.Float2(0f, 0f), new Uno.Float2(1f, 0f), new Uno.Float2(1f, 1f), new Uno.Float2(0f, 1f)};
            ushort[] ClearColor_VertexData_47583a2b_2_5_0 = new ushort[]{0, 1, 2, 2, 3, 0};
            ClearColor_VertexData_47583a2b_2_5_2 = new Uno.Graphics.IndexBuffer(Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(ClearColor_VertexData_47583a2b_2_5_0), BufferUsage.None);
            ClearColor_VertexData_47583a2b_2_5_3 = new Uno.Graphics.VertexBuffer(Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(ClearColor_VertexData_47583a2b_2_5_1), BufferUsage.None);
            Uno.Float2[] MultiplyDiffuse_VertexData_2d074001_2_5_1 = new Uno.Float2[]{new Uno.Float2(0f, 0f), new Uno.Float2(1f, 0f), new Uno.Float2(1f, 1f), new Uno.Float2(0f, 1f)};
            ushort[] MultiplyDiffuse_VertexData_2d074001_2_5_0 = new ushort[]{0, 1, 2, 2, 3, 0};
            MultiplyDiffuse_VertexData_2d074001_2_5_2 = new Uno.Graphics.IndexBuffer(Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(MultiplyDiffuse_VertexData_2d074001_2_5_0), BufferUsage.None);
            MultiplyDiffuse_VertexData_2d074001_2_5_3 = new Uno.Graphics.VertexBuffer(Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(MultiplyDiffuse_VertexData_2d074001_2_5_1), BufferUsage.None);
            Uno.Float2[] BlitBlur_VertexData_995fbf78_2_5_1 = new Uno.Float2[]{new Uno.Float2(0f, 0f), new Uno.Float2(1f, 0f), new Uno.Float2(1f, 1f), new Uno.Float2(0f, 1f)};
            ushort[] BlitBlur_VertexData_995fbf78_2_5_0 = new ushort[]{0, 1, 2, 2, 3, 0};
            BlitBlur_VertexData_995fbf78_2_5_2 = new Uno.Graphics.IndexBuffer(Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(BlitBlur_VertexData_995fbf78_2_5_0), BufferUsage.None);
            BlitBlur_VertexData_995fbf78_2_5_3 = new Uno.Graphics.VertexBuffer(Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(BlitBlur_VertexData_995fbf78_2_5_1), BufferUsage.None);
            Uno.Float2[] BlitBlend_VertexData_bbd1d40e_2_5_1 = new Uno.Float2[]{new Uno.Float2(0f, 0f), new Uno.Float2(1f, 0f), new Uno.Float2(1f, 1f), new Uno.Float2(0f, 1f)};
            ushort[] BlitBlend_VertexData_bbd1d40e_2_5_0 = new ushort[]{0, 1, 2, 2, 3, 0};
            BlitBlend_VertexData_bbd1d40e_2_5_2 = new Uno.Graphics.IndexBuffer(Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(BlitBlend_VertexData_bbd1d40e_2_5_0), BufferUsage.None);
            BlitBlend_VertexData_bbd1d40e_2_5_3 = new Uno.Graphics.VertexBuffer(Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(BlitBlend_VertexData_bbd1d40e_2_5_1), BufferUsage.None);
            Uno.Float2[] Blit_VertexData_16be9abb_2_5_1 = new Uno.Float2[]{new Uno.Float2(0f, 0f), new Uno.Float2(1f, 0f), new Uno.Float2(1f, 1f), new Uno.Float2(0f, 1f)};
            ushort[] Blit_VertexData_16be9abb_2_5_0 = new ushort[]{0, 1, 2, 2, 3, 0};
            Blit_VertexData_16be9abb_2_5_2 = new Uno.Graphics.IndexBuffer(Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(Blit_VertexData_16be9abb_2_5_0), BufferUsage.None);
            Blit_VertexData_16be9abb_2_5_3 = new Uno.Graphics.VertexBuffer(Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(Blit_VertexData_16be9abb_2_5_1), BufferUsage.None);
            Uno.Float2[] DirectionalBlur_VertexData_c8d8ab4d_2_5_1 = new Uno.Float2[]{new Uno.Float2(0f, 0f), new Uno.Float2(1f, 0f), new Uno.Float2(1f, 1f), new Uno.Float2(0f, 1f)};
            ushort[] DirectionalBlur_VertexData_c8d8ab4d_2_5_0 = new ushort[]{0, 1, 2, 2, 3, 0};
            DirectionalBlur_VertexData_c8d8ab4d_2_5_2 = new Uno.Graphics.IndexBuffer(Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(DirectionalBlur_VertexData_c8d8ab4d_2_5_0), BufferUsage.None);
            DirectionalBlur_VertexData_c8d8ab4d_2_5_3 = new Uno.Graphics.VertexBuffer(Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(DirectionalBlur_VertexData_c8d8ab4d_2_5_1), BufferUsage.None);
            _draw_47583a2b = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram)Uno.Runtime.Implementation.Internal.BundleRegistry.Get(63));
            _draw_2d074001 = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram)Uno.Runtime.Implementation.Internal.BundleRegistry.Get(64));
            _draw_995fbf78 = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram)Uno.Runtime.Implementation.Internal.BundleRegistry.Get(65));
            _draw_bbd1d40e = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram)Uno.Runtime.Implementation.Internal.BundleRegistry.Get(66));
            _draw_16be9abb = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram)Uno.Runtime.Implementation.Internal.BundleRegistry.Get(67));
            _draw_c8d8ab4d = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram)Uno.Runtime.Implementation.Internal.BundleRegistry.Get(68));
        }
    }
}
