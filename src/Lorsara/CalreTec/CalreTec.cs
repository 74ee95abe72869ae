/*
 * Renders the node's children through a deferred pipeline, except when disabled or during a
 * DepthPass. The children are drawn twice into a G-buffer. Ambient occlusion is then drawn over an
 * ambient-colour clear, optionally bilaterally blurred, multiplied by the diffuse buffer, and
 * topped with light contributions from Light components found by traversal, plus an optional
 * emissive glow. The combined image goes through ResultBlitter, either straight to the caller's
 * target or, with DOF enabled, through ping-pong directional blurs and a final blit. Most designer
 * properties forward into helper renderers built in the constructor, and every pooled framebuffer
 * is locked and released within a single OnDraw.
 */
using System;
using Uno;
using Uno.Graphics;
using Uno.Scenes;
using Uno.Collections;
using Uno.Designer;


namespace Lorsara.CalreTec
{
    /// <summary>
    /// Scene node whose OnDraw replaces the default drawing of its children with the pipeline
    /// below; base.OnDraw is still used to draw the children themselves, through DrawScene.
    /// </summary>
    public class CalreTec : Uno.Scenes.Node
    {        
        /// <summary>
        /// Shared by reference with the light renderers and the blitter in the constructor, so they
        /// read the same buffers that OnDraw fills each frame.
        /// </summary>
        private readonly GBuffer _gBuffer;
        private readonly AORenderer _ao;
        private readonly BilateralBlur _aoBlur;

        private readonly LightRenderer _lightRenderer;
        private readonly ShadowMapLightRenderer _shadowRenderer;
        private readonly EnvironmentLightRenderer _envRenderer;

        private readonly ResultBlitter _blitter;
           
        /// <summary>
        /// Private camera frustum used only while drawing lights; RenderLights copies the active
        /// camera's projection and pose into it every frame before pushing it.
        /// </summary>
        private readonly Frustum _cam;
        
        /// <summary>
        /// Pushed as the active pass in RenderEmissive, so the DrawScene call made there renders
        /// the children in that pass instead of the normal one.
        /// </summary>
        private EmissivePass _emissivePass;

        /// <summary>
        /// Construction order matters: _ao, _aoBlur and _blitter must exist before the property
        /// setters below run, because those setters write straight into them. _gBuffer must exist
        /// before the renderers that take it.
        /// </summary>
        public CalreTec()
        {
            _ao = new AORenderer();
            _aoBlur = new BilateralBlur();
            _emissivePass = new EmissivePass();
            _gBuffer = new GBuffer();
            _lightRenderer = new LightRenderer(_gBuffer);
            // DrawScene is handed over as a callback, so the shadow renderer can redraw the
            // children into its own targets while lights are visited.
            _shadowRenderer = new ShadowMapLightRenderer(_gBuffer, DrawScene);
            _envRenderer = new EnvironmentLightRenderer(_gBuffer);
            _blitter = new ResultBlitter(_gBuffer);

            // These defaults go through the public setters, so values such as AO radius and blur
            // discrimination land in the helper objects immediately rather than in local fields.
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

            // The entity is given a Transform so that RenderLights can set _cam.Entity.Transform;
            // the entity is reachable only through _cam.
            _cam = new Frustum(1, 1, 1, 1000000);
            var camEnt = new Entity();
            camEnt.Components.Add(new Transform());
            camEnt.Components.Add(_cam);
            // Builds the quad buffers and draw calls used by the blit helpers; it must run before
            // the first OnDraw, since none of those helpers check for null.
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

        /// <summary>
        /// Read back in OnDraw as the clear colour of the AO target, so with AO disabled the target
        /// holds this flat colour before it is multiplied by diffuse.
        /// </summary>
        [DesignerName("Ambient Color"), Color, Group("Environment")]
        public Uno.Float3 AOColor
        {
            get { return _ao.Color; }
            set { _ao.Color = value; }
        }
        
        // Direct Lighting

        [Group("Direct lights"), DesignerName("Enabled")]
        bool _LEnabled;
        /// <summary>
        /// Gates RenderLights entirely; when false, no Light components are visited and no shadow
        /// or environment lighting is added.
        /// </summary>
        [Group ("Direct lights"), DesignerName("Enabled")]
        public bool LEnabled
        {
            get { return _LEnabled; }
            set { _LEnabled = value; }
        }

        /// <summary>
        /// Chooses in VisitLight whether lights also go through the shadow-map renderer.
        /// </summary>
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
        /// <summary>
        /// When false, the AO target keeps only the AOColor clear, but the bilateral blur and the
        /// diffuse multiply still run.
        /// </summary>
        [Group("Ambient occlusion"), DesignerName("Enabled")]
        public bool AOEnabled
        {
            get { return _AOEnabled; }
            set { _AOEnabled = value; }
        }

        /// <summary>
        /// Write-only setters forward straight into _ao with no clamping; the Range attributes only
        /// bound the designer control, so code can pass values outside them.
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

        /// <summary>
        /// Forwarded to the bilateral blur, which uses these factors for both its horizontal and
        /// vertical passes in OnDraw.
        /// </summary>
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

        /// <summary>
        /// Forwarded to the AO renderer; kept in the Performance group next to the blur pass count.
        /// </summary>
        [Group("Performance"), DesignerName("Max AO radius"), Range(0, 2)]
        public float AOMaxScreenRadius
        {
            set { _ao.MaxScreenRadius = value; }
        }

        /// <summary>
        /// Number of horizontal-plus-vertical blur pairs in the DOF loop; 5 gives 10
        /// DirectionalBlur draws, and 0 or a negative value skips the loop so the unblurred blitter
        /// output is blitted.
        /// </summary>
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
        /// <summary>
        /// Decides whether the blitter renders into the pooled downsample buffer and gets blurred
        /// afterwards, or draws straight to the caller's target.
        /// </summary>
        [Group("Lens artifact simulation"), DesignerName("Enabled")]
        public bool DOFEnabled
        {
            get { return _DOFEnabled; }
            set { _DOFEnabled = value; }
        }

        /// <summary>
        /// Write-only; forwarded to _blitter.FocusRange, while the focus depth itself is recomputed
        /// every frame in OnDraw.
        /// </summary>
        [Group("Lens artifact simulation"), DesignerName("Focus range"), Range(0,1000)]
        public float DOFFocusRange
        {
            set
            {
                _blitter.FocusRange = value;
            }
        }

        /// <summary>
        /// Added to the camera-to-focus distance in OnDraw, or used alone as the focus depth when
        /// no Focus entity with a Transform is set.
        /// </summary>
        [Group("Lens artifact simulation"), DesignerName("Focus offset"), Range(-100, 100)]
        public float DOFFocusOffset
        {
            get { return _DOFFocusOffset; }
            set { _DOFFocusOffset = value; }
        }

        /// <summary>
        /// Optional entity whose distance from the camera sets the focus depth each frame; null is
        /// allowed.
        /// </summary>
        [Group("Lens artifact simulation"), DesignerName("Focus entity")]
        public Entity Focus { get { return _Focus; } set { _Focus = value; } }
        [Group("Lens artifact simulation"), DesignerName("Focus offset"), Range(-100, 100)]
        float _DOFFocusOffset;
        [Group("Lens artifact simulation"), DesignerName("Focus entity")]
        Entity _Focus;


        // Glow
        [Group("Intensity perception enhancement"), DesignerName("Enabled")]
        bool _GEnabled;
        /// <summary>
        /// Gates RenderEmissive; when false, the emissive pass and the glow blur chain are skipped.
        /// </summary>
        [Group("Intensity perception enhancement"), DesignerName("Enabled")]
        public bool GEnabled
        {
            get { return _GEnabled; }
            set { _GEnabled = value; }
        }
        
        // draw override

        protected override void OnDraw()
        {
            // Disabled nodes and depth-only passes get the plain child drawing, so shadow or depth
            // rendering elsewhere sees the geometry without the deferred pipeline.
            if (!Enabled || Context.Pass is DepthPass)
            {
                base.OnDraw();
                return;
            }


            // BEGIN RENDER
            if (Context.Camera == null)
                return;

            // Screen-sized target that receives AO, the diffuse multiply, lights and glow; it is
            // cleared here and cleared again with AOColor once it is pushed for real.
            var wholeScreenAO = FramebufferPool.Lock(Format.RGBA8888, false);
            Context.PushRenderTarget(wholeScreenAO, true);
            Context.Clear(new Float4(0, 0, 0, 1), 1);
            Context.PopRenderTarget();

            // Intermediate for the separable bilateral blur; cleared so the horizontal pass writes
            // over known contents.
            var aoBlurTmp = FramebufferPool.Lock(Format.RGBA8888, false);
            Context.PushRenderTarget(aoBlurTmp, true);
            Context.Clear(new Float4(0, 0, 0, 1), 1);
            Context.PopRenderTarget();

            // The children are drawn once per G-buffer target; both must be filled before AO, the
            // blur and the light renderers sample them.
            _gBuffer.DiffuseShininess.Begin();
            DrawScene();
            _gBuffer.DiffuseShininess.End();

            _gBuffer.NormalDepth.Begin();
            DrawScene();
            _gBuffer.NormalDepth.End();
            
            // Stays pushed through the AO, blur, multiply, lights and glow steps, which all draw
            // into the current target, until the pop after RenderEmissive.
            Context.PushRenderTarget(wholeScreenAO, true);
            Context.Clear(new Float4(AOColor, 1.0f), 1);

            // Render AO
            if (AOEnabled)
                _ao.Draw(_gBuffer);
            
            // Separable blur: the horizontal pass reads wholeScreenAO into aoBlurTmp, and the
            // vertical pass reads aoBlurTmp back into wholeScreenAO, which is current again after
            // the pop.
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

            // After this pop the current target is the caller's, which receives the blitter output
            // directly when DOF is off.
            Context.PopRenderTarget();

            // Both ping-pong buffers are locked at the full AO target size, so DirectionalBlur
            // texel steps match the screen resolution.
            var texSize = wholeScreenAO.Size;
            var downsampleA = FramebufferPool.Lock(texSize.X, texSize.Y, Format.RGBA8888, false);
            var downsampleB = FramebufferPool.Lock(texSize.X, texSize.Y, Format.RGBA8888, false);

            // With DOF off, the clear and the blitter output below go to the caller's target; with
            // DOF on, they go to downsampleA.
            if (DOFEnabled)
                 Context.PushRenderTarget(downsampleA, true);
            Context.Clear(new Float4(0, 0, 0, 1), 1);

            // Example: camera at (0,0,0), Focus at (0,0,300) and offset 10 give focus depth 310;
            // with no Focus, or a Focus without a Transform, it is just 10.
            _blitter.FocusDepth = (Focus != null && Focus.Transform != null) ?
                Vector.Length(Context.Camera.Transform.AbsolutePosition - Focus.Transform.AbsolutePosition) + DOFFocusOffset :
                DOFFocusOffset;

            _blitter.Draw(wholeScreenAO.ColorBuffer, DOFEnabled);

            if (DOFEnabled)
                Context.PopRenderTarget();

            // Ping-pong: each iteration blurs buffer1 horizontally into buffer2, swaps, blurs
            // vertically, and swaps again, so buffer1 always holds the latest result. After 2
            // passes the reads go A→B→A→B→A.
            if (DOFEnabled)
            {
                var buffer1 = downsampleA;
                var buffer2 = downsampleB;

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

                // Writes the final blurred image to the caller's target with alpha writes off, so
                // the destination alpha is left as it was.
                Blit(buffer1.ColorBuffer, false);
            }
            

            // Every framebuffer locked in this frame is returned here; an early return added
            // between the locks and this point would leak them from the pool.
            FramebufferPool.Release(downsampleA);
            FramebufferPool.Release(downsampleB);
            FramebufferPool.Release(wholeScreenAO);
            FramebufferPool.Release(aoBlurTmp);
            // Ends the G-buffer targets for this frame after all samplers that read them have
            // drawn.
            _gBuffer.DiffuseShininess.EndFrame();
            _gBuffer.NormalDepth.EndFrame();
        }

        // methods used in OnDraw
        // ----------------------

        void RenderEmissive(Framebuffer fb)
        {
            // Draws into the G-buffer's diffuse framebuffer, which is free to overwrite because
            // MultiplyDiffuse has already consumed it this frame.
            if (!GEnabled) return;
            Context.PushRenderTarget(fb, true);
            ClearColor();
            Context.PushPass(_emissivePass);
            DrawScene();
            Context.PopPass();
            // Sizes are taken from fb, the current target at this point; a 1024×768 fb gives
            // 512×384, 256×192 and 128×96.
            var blurRenderTarget1 = FramebufferPool.Lock(Context.RenderTarget.Size / 2, Format.RGBA8888, true);
            var blurRenderTarget2 = FramebufferPool.Lock(Context.RenderTarget.Size / 4, Format.RGBA8888, true);
            var blurRenderTarget3 = FramebufferPool.Lock(Context.RenderTarget.Size / 8, Format.RGBA8888, true);

            // Each level is pushed before being drawn and the pushes nest, so each BlitBlur reads
            // the previous, larger level: fb → 1 → 2 → 3.
            Context.PushRenderTarget(blurRenderTarget1, true);
            Context.Clear(new Float4(0), 1);
            BlitBlur(fb.ColorBuffer);

            Context.PushRenderTarget(blurRenderTarget2, true);
            Context.Clear(new Float4(0), 1);
            BlitBlur(blurRenderTarget1.ColorBuffer);

            Context.PushRenderTarget(blurRenderTarget3, true);
            Context.Clear(new Float4(0), 1);
            BlitBlur(blurRenderTarget2.ColorBuffer);

            // Four pops undo the three blur targets and fb, returning to wholeScreenAO, which is
            // the target the blends below add into.
            Context.PopRenderTarget();
            Context.PopRenderTarget();
            Context.PopRenderTarget();
            Context.PopRenderTarget();

            // The sharp emissive image and the three blurred levels are added with weights 0.1,
            // 0.3, 0.4 and 0.5, so wider blurs contribute more of the glow.
            BlitBlend(fb.ColorBuffer, 0.1f);
            BlitBlend(blurRenderTarget1.ColorBuffer, 0.3f);
            BlitBlend(blurRenderTarget2.ColorBuffer, 0.4f);
            BlitBlend(blurRenderTarget3.ColorBuffer, 0.5f);

            // Release order differs from lock order; all three are returned before the method
            // exits.
            FramebufferPool.Release(blurRenderTarget2);
            FramebufferPool.Release(blurRenderTarget1);
            FramebufferPool.Release(blurRenderTarget3);
        }
        
        /// <summary>
        /// Visits lights with a private camera matching the active one, so the light renderers draw
        /// with the same view and projection as the G-buffer.
        /// </summary>
        void RenderLights()
        {
            if (!LEnabled) return;
            // needed for deferred lighting
            if (Context.Camera == null) throw new Exception("No camera set");
            _cam.Aspect = Context.Camera.Frustum.Aspect;
            _cam.UseContextAspect = Context.Camera.Frustum.UseContextAspect;
            _cam.FovDegrees = Context.Camera.Frustum.FovDegrees;
            // FindTransform is called for both position and rotation; only the absolute pose is
            // copied, not the parent hierarchy.
            _cam.Entity.Transform.AbsolutePosition = Context.Camera.FindTransform().AbsolutePosition;
            _cam.Entity.Transform.AbsoluteRotationQuaternion = Context.Camera.FindTransform().AbsoluteRotationQuaternion;
            Context.PushCamera(_cam.Entity);
            // Walks the entities of this node's subtree and sends every Light component found on
            // them to VisitLight, while _cam is the current camera.
            TraverseType<Entity>(VisitEntity);
            Context.PopCamera();
        }

        void VisitEntity(Entity entity)
        {
            entity.Components.Each<Light>(VisitLight);
        }
        
        /// <summary>
        /// With shadows on, a light is drawn by _lightRenderer with DrawShadows false and then by
        /// _shadowRenderer; with shadows off, only _lightRenderer draws, with DrawShadows true.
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
            // Every light also goes to the environment renderer, whatever LShadows is set to.
            light.Accept(_envRenderer);
        }

        // draw calls
        // ----------
        /*
        this draw call is used to clear the current buffer
        */
        IndexBuffer _clearColorIndices;
        VertexBuffer _clearColorVertices;
        Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _clearColorDraw;
        /// <summary>
        /// Draws the unit quad with depth testing and depth writes off, so it covers the whole
        /// current target regardless of the depth buffer; the colour comes from its shader program.
        /// </summary>
        void ClearColor()
        {              
            _clearColorDraw.DepthTestEnabled = false;
            _clearColorDraw.WriteDepth = false;
            _clearColorDraw.Use();
            _clearColorDraw.Attrib(0, VertexAttributeType.Float, _clearColorVertices, 8, 0);
            _clearColorDraw.Draw(6, IndexType.UShort, _clearColorIndices);
        }
        /*
        this draw call draws the current scene into the current render target.
        */
        void DrawScene()
        {
            // Guards calls from the shadow renderer callback as well as from OnDraw; Flush submits
            // the child draws before the caller ends its target.
            if (Context.Camera == null)
                return;
            base.OnDraw();
            Context.Flush();
        }
        /*
        this draw call takes the diffuse component stored in the G-Buffer
        and multiplies it with the current render target.
        */
        IndexBuffer _multiplyDiffuseIndices;
        VertexBuffer _multiplyDiffuseVertices;
        Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _multiplyDiffuseDraw;
        /// <summary>
        /// Blend factors DstColor and Zero give result = source × destination, so the diffuse
        /// texture sampled from the G-buffer multiplies the AO-and-ambient colour already in the
        /// target, alpha included.
        /// </summary>
        void MultiplyDiffuse()
        {      
            _multiplyDiffuseDraw.BlendEnabled = true;
            _multiplyDiffuseDraw.BlendSrcRgb = BlendOperand.DstColor;
            _multiplyDiffuseDraw.BlendSrcAlpha = BlendOperand.DstColor;
            _multiplyDiffuseDraw.BlendDstRgb = BlendOperand.Zero;
            _multiplyDiffuseDraw.BlendDstAlpha = BlendOperand.Zero;
            _multiplyDiffuseDraw.DepthTestEnabled = false;
            _multiplyDiffuseDraw.Use();
            _multiplyDiffuseDraw.Attrib(0, VertexAttributeType.Float, _multiplyDiffuseVertices, 8, 0);
            _multiplyDiffuseDraw.Sampler(1, _gBuffer.DiffuseShininess.Texture);
            _multiplyDiffuseDraw.Draw(6, IndexType.UShort, _multiplyDiffuseIndices);
        }
        /*
        this draw call takes the texture given as a parameter and does a blur on it.
        */
        IndexBuffer _blitBlurIndices;
        VertexBuffer _blitBlurVertices;
        Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _blitBlurDraw;
        /// <summary>
        /// Uses a single draw with four diagonal offsets of 1.5 texels each. It is used for the
        /// glow chain, where each call also shrinks the image into a smaller target.
        /// </summary>
        void BlitBlur(Texture2D texture)
        {
            _blitBlurDraw.WriteAlpha = false;
            _blitBlurDraw.Use();
            _blitBlurDraw.Attrib(0, VertexAttributeType.Float, _blitBlurVertices, 8, 0);
            // Example for a 512×256 texture: step is (1.5/512, 1.5/256) ≈ (0.0029, 0.0059), and
            // the four uniforms are that step with signs (−,+), (+,+), (−,−), (+,−).
            _blitBlurDraw.Uniform(1, new Float2(1.5f / texture.Size.X, 1.5f / texture.Size.Y) * new Float2(-1, 1));
            _blitBlurDraw.Uniform(2, new Float2(1.5f / texture.Size.X, 1.5f / texture.Size.Y) * new Float2(1, 1));
            _blitBlurDraw.Uniform(3, new Float2(1.5f / texture.Size.X, 1.5f / texture.Size.Y) * new Float2(-1, -1));
            _blitBlurDraw.Uniform(4, new Float2(1.5f / texture.Size.X, 1.5f / texture.Size.Y) * new Float2(1, -1));
            _blitBlurDraw.Sampler(5, texture, SamplerState.LinearClamp);
            _blitBlurDraw.Draw(6, IndexType.UShort, _blitBlurIndices);
        }
        /*
        this draw call takes the texture provided and draws it multiplied by a factor called mul.
        It adds the resulting texture onto to the current render target.
        */
        IndexBuffer _blitBlendIndices;
        VertexBuffer _blitBlendVertices;
        Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _blitBlendDraw;
        void BlitBlend(Texture2D texture, float mul)
        {
            // The shader puts mul in alpha: with the factors SrcAlpha and One, the texture scaled
            // by mul is added to the current target. Alpha is not written.
            _blitBlendDraw.BlendEnabled = true;
            _blitBlendDraw.BlendSrcRgb = BlendOperand.SrcAlpha;
            _blitBlendDraw.BlendDstRgb = BlendOperand.One;
            // Alpha still needs its own factor set, but with WriteAlpha false it has no effect on
            // the target.
            _blitBlendDraw.BlendSrcAlpha = BlendOperand.One;
            _blitBlendDraw.WriteAlpha = false;
            _blitBlendDraw.Use();
            _blitBlendDraw.Attrib(0, VertexAttributeType.Float, _blitBlendVertices, 8, 0);
            _blitBlendDraw.Uniform(1, mul);
            _blitBlendDraw.Sampler(2, texture, SamplerState.LinearClamp);
            _blitBlendDraw.Draw(6, IndexType.UShort, _blitBlendIndices);
        }
        /*
        this draw call takes a texture and blits it to the current render target. Optionally the alpha channel of the texture is also written to the render target.
        */
        IndexBuffer _blitIndices;
        VertexBuffer _blitVertices;
        Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _blitDraw;
        /// <summary>
        /// Used for the DOF result with writeAlpha false, which keeps the caller's alpha channel
        /// intact.
        /// </summary>
        void Blit(Texture2D texture, bool writeAlpha)
        {
            _blitDraw.WriteAlpha = writeAlpha;
            _blitDraw.Use();
            _blitDraw.Attrib(0, VertexAttributeType.Float, _blitVertices, 8, 0);
            _blitDraw.Sampler(1, texture, SamplerState.LinearClamp);
            _blitDraw.Draw(6, IndexType.UShort, _blitIndices);
        }
        /*
        this draw call takes a texture and a direction and blurs the texture along that direction.
        The result is drawn onto the current render target.
        */
         
        IndexBuffer _directionalBlurIndices;
        VertexBuffer _directionalBlurVertices;
        Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _directionalBlurDraw;
        /// <summary>
        /// Depth testing and writes are off so that the blur covers the whole ping-pong target,
        /// whose depth was only cleared.
        /// </summary>
        void DirectionalBlur(Texture2D tex, Float2 dir)
        {
            _directionalBlurDraw.DepthTestEnabled = false;
            _directionalBlurDraw.WriteDepth = false;
            _directionalBlurDraw.Use();
            _directionalBlurDraw.Attrib(0, VertexAttributeType.Float, _directionalBlurVertices, 8, 0);
            // Converts the direction into texture-coordinate units of one texel; for a 1280×720
            // texture, (1,0) becomes (1/1280, 0) and (0,1) becomes (0, 1/720).
            _directionalBlurDraw.Uniform(1, new Uno.Float2(dir.X / tex.Size.X, dir.Y / tex.Size.Y));
            _directionalBlurDraw.Sampler(2, tex);
            _directionalBlurDraw.Draw(6, IndexType.UShort, _directionalBlurIndices);
        }       
        /// <summary>
        /// Each helper gets its own copy of the same unit quad. The shader programs are fetched
        /// from the bundle registry by fixed index and bound to one draw call apiece.
        /// </summary>
        void init_DrawCalls()
        {
            // The corners (0,0), (1,0), (1,1) and (0,1) form two triangles through the indices
            // 0,1,2 and 2,3,0. This is why every Draw call uses 6 UShort indices and an Attrib
            // stride of 8 bytes, two floats per vertex.
            Uno.Float2[] clearColorVertexData = new Uno.Float2[]{new Uno.Float2(0f, 0f), new Uno.Float2(1f, 0f), new Uno.Float2(1f, 1f), new Uno.Float2(0f, 1f)};
            ushort[] clearColorIndexData = new ushort[]{0, 1, 2, 2, 3, 0};
            _clearColorIndices = new Uno.Graphics.IndexBuffer(Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(clearColorIndexData), BufferUsage.None);
            _clearColorVertices = new Uno.Graphics.VertexBuffer(Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(clearColorVertexData), BufferUsage.None);
            Uno.Float2[] multiplyDiffuseVertexData = new Uno.Float2[]{new Uno.Float2(0f, 0f), new Uno.Float2(1f, 0f), new Uno.Float2(1f, 1f), new Uno.Float2(0f, 1f)};
            ushort[] multiplyDiffuseIndexData = new ushort[]{0, 1, 2, 2, 3, 0};
            _multiplyDiffuseIndices = new Uno.Graphics.IndexBuffer(Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(multiplyDiffuseIndexData), BufferUsage.None);
            _multiplyDiffuseVertices = new Uno.Graphics.VertexBuffer(Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(multiplyDiffuseVertexData), BufferUsage.None);
            Uno.Float2[] blitBlurVertexData = new Uno.Float2[]{new Uno.Float2(0f, 0f), new Uno.Float2(1f, 0f), new Uno.Float2(1f, 1f), new Uno.Float2(0f, 1f)};
            ushort[] blitBlurIndexData = new ushort[]{0, 1, 2, 2, 3, 0};
            _blitBlurIndices = new Uno.Graphics.IndexBuffer(Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(blitBlurIndexData), BufferUsage.None);
            _blitBlurVertices = new Uno.Graphics.VertexBuffer(Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(blitBlurVertexData), BufferUsage.None);
            Uno.Float2[] blitBlendVertexData = new Uno.Float2[]{new Uno.Float2(0f, 0f), new Uno.Float2(1f, 0f), new Uno.Float2(1f, 1f), new Uno.Float2(0f, 1f)};
            ushort[] blitBlendIndexData = new ushort[]{0, 1, 2, 2, 3, 0};
            _blitBlendIndices = new Uno.Graphics.IndexBuffer(Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(blitBlendIndexData), BufferUsage.None);
            _blitBlendVertices = new Uno.Graphics.VertexBuffer(Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(blitBlendVertexData), BufferUsage.None);
            Uno.Float2[] blitVertexData = new Uno.Float2[]{new Uno.Float2(0f, 0f), new Uno.Float2(1f, 0f), new Uno.Float2(1f, 1f), new Uno.Float2(0f, 1f)};
            ushort[] blitIndexData = new ushort[]{0, 1, 2, 2, 3, 0};
            _blitIndices = new Uno.Graphics.IndexBuffer(Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(blitIndexData), BufferUsage.None);
            _blitVertices = new Uno.Graphics.VertexBuffer(Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(blitVertexData), BufferUsage.None);
            Uno.Float2[] directionalBlurVertexData = new Uno.Float2[]{new Uno.Float2(0f, 0f), new Uno.Float2(1f, 0f), new Uno.Float2(1f, 1f), new Uno.Float2(0f, 1f)};
            ushort[] directionalBlurIndexData = new ushort[]{0, 1, 2, 2, 3, 0};
            _directionalBlurIndices = new Uno.Graphics.IndexBuffer(Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(directionalBlurIndexData), BufferUsage.None);
            _directionalBlurVertices = new Uno.Graphics.VertexBuffer(Uno.Runtime.Implementation.Internal.BufferConverters.ToBuffer(directionalBlurVertexData), BufferUsage.None);
            // Each GLDrawCall wraps the program at its registry index; if an index resolves to a
            // different object type, the cast fails here in the constructor rather than later in
            // OnDraw.
            _clearColorDraw = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram)Uno.Runtime.Implementation.Internal.BundleRegistry.Get(63));
            _multiplyDiffuseDraw = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram)Uno.Runtime.Implementation.Internal.BundleRegistry.Get(64));
            _blitBlurDraw = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram)Uno.Runtime.Implementation.Internal.BundleRegistry.Get(65));
            _blitBlendDraw = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram)Uno.Runtime.Implementation.Internal.BundleRegistry.Get(66));
            _blitDraw = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram)Uno.Runtime.Implementation.Internal.BundleRegistry.Get(67));
            _directionalBlurDraw = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram)Uno.Runtime.Implementation.Internal.BundleRegistry.Get(68));
        }
    }
}
