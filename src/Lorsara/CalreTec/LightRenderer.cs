using Uno;
using Uno.Graphics;
using Uno.Scenes;
using Uno.Scenes.Batching;
using Uno.Runtime.Implementation.Internal;
using Uno.Runtime.Implementation.ShaderBackends.OpenGL;

namespace Lorsara.CalreTec
{
    /// <summary>
    /// What the light renderers share: the light volumes, a camera that looks along a spot light,
    /// and moving points and directions into the current camera's view space.
    /// </summary>
    static class LightVolumes
    {
        public static readonly Batch Sphere = BatchHelpers.CreateSingleBatch(Uno.Content.Models.MeshGenerator.CreateSphere(new Float3(0), 1, 12, 12));
        /// <summary>The cube from -1 to 1: clip space, which a light's inverse projection turns
        /// into its frustum.</summary>
        public static readonly Batch Cube = BatchHelpers.CreateSingleBatch(Uno.Content.Models.MeshGenerator.CreateCube(new Float3(0), 1));

        public static Float4x4 Translation(Float3 position)
        {
            var m = Float4x4.Identity;
            m.M41 = position.X;
            m.M42 = position.Y;
            m.M43 = position.Z;
            return m;
        }

        public static Float3 ToView(Float3 worldPosition)
        {
            return Vector.TransformCoordinate(worldPosition, Context.Camera.Frustum.View);
        }

        /// <summary>The direction a light shines in (its -Z), in view space.</summary>
        public static Float3 DirectionToView(Light light)
        {
            var position = light.Transform.AbsolutePosition;
            var forward = Vector.Transform(new Float3(0, 0, -1), light.Transform.AbsoluteRotationQuaternion);
            return Vector.Normalize(ToView(position + forward) - ToView(position));
        }

        public static Entity CreateCamera()
        {
            var camera = new Entity();
            camera.Components.Add(new Transform());
            camera.Components.Add(new Frustum(90, 1, 1, 100));
            return camera;
        }

        /// <summary>Puts camera where the spot light is, looking where it shines, with the light's
        /// cone as its field of view.</summary>
        public static void Aim(Entity camera, SpotLight light)
        {
            camera.Transform.AbsolutePosition = light.Transform.AbsolutePosition;
            camera.Transform.AbsoluteRotationQuaternion = light.Transform.AbsoluteRotationQuaternion;
            camera.Frustum.FovDegrees = light.Extent;
            camera.Frustum.ZNear = light.ShadowMapNearPlane;
            camera.Frustum.ZFar = light.Range;
        }

        /// <summary>Additive, and with no depth test: a volume lights what lies inside it.</summary>
        public static void Begin(GLDrawCall draw)
        {
            draw.BlendEnabled = true;
            draw.BlendSrcRgb = BlendOperand.One;
            draw.BlendDstRgb = BlendOperand.One;
            draw.DepthTestEnabled = false;
            draw.Use();
        }

        /// <summary>Binds what the light programs share at indexes 4 to 8: colour, intensity, the
        /// G-buffer's frustum corners and the specular colour.</summary>
        public static void BindLight(GLDrawCall draw, GBuffer gBuffer, Light light)
        {
            draw.Uniform(4, light.Color);
            draw.Uniform(5, light.Multiplier);
            draw.Uniform(6, gBuffer.NormalDepth.Near);
            draw.Uniform(7, gBuffer.NormalDepth.Far);
            draw.Uniform(8, light.Color);
        }

        /// <summary>Binds a spot light's volume at indexes 0 to 3: the clip-space cube, taken
        /// through the light's inverse projection and its world matrix into the camera's
        /// view-projection.</summary>
        public static void BindSpotVolume(GLDrawCall draw, Entity lightCamera)
        {
            draw.Attrib(0, VertexAttributeType.Float3, Cube.Positions.VertexBuffer, 12, 0);
            draw.Uniform(1, lightCamera.Frustum.InverseProjection);
            draw.Uniform(2, lightCamera.Transform.Absolute);
            draw.Uniform(3, Context.Camera.Frustum.ViewProjection);
        }

        public static void DrawVolume(GLDrawCall draw, Batch volume)
        {
            draw.Draw(volume.VertexCount, volume.Indices.DataType, volume.Indices.IndexBuffer);
        }
    }

    /// <summary>
    /// Adds point lights (program 60) and spot lights (program 61) onto the current target from
    /// the G-buffer. A spot light that casts shadows is left to the shadow renderer unless
    /// DrawShadows is set. Other light kinds draw nothing here.
    /// </summary>
    class LightRenderer : ILightVisitor
    {
        readonly GBuffer _gBuffer;
        readonly GLDrawCall _pointDraw = new GLDrawCall((GLProgram)BundleRegistry.Get(60));
        readonly GLDrawCall _spotDraw = new GLDrawCall((GLProgram)BundleRegistry.Get(61));
        readonly Entity _spotCamera = LightVolumes.CreateCamera();

        public bool DrawShadows { get; set; }

        public LightRenderer(GBuffer gBuffer)
        {
            _gBuffer = gBuffer;
        }

        public void Visit(Light light) { }
        public void Visit(DirectionalLight light) { }
        public void Visit(EnvironmentLight light) { }

        public void Visit(PointLight light)
        {
            var draw = _pointDraw;
            LightVolumes.Begin(draw);
            draw.Attrib(0, VertexAttributeType.Float3, LightVolumes.Sphere.Positions.VertexBuffer, 12, 0);
            draw.Uniform(1, light.Range);
            draw.Uniform(2, LightVolumes.Translation(light.Transform.AbsolutePosition));
            draw.Uniform(3, Context.Camera.Frustum.ViewProjection);
            LightVolumes.BindLight(draw, _gBuffer, light);
            draw.Uniform(9, LightVolumes.ToView(light.Transform.AbsolutePosition));
            draw.Sampler(10, _gBuffer.DiffuseShininess.Texture);
            draw.Sampler(11, _gBuffer.NormalDepth.Texture);
            LightVolumes.DrawVolume(draw, LightVolumes.Sphere);
        }

        public void Visit(SpotLight light)
        {
            if (light.CastShadow && !DrawShadows)
                return;
            LightVolumes.Aim(_spotCamera, light);
            var lightFrustum = _spotCamera.Frustum;
            var draw = _spotDraw;
            LightVolumes.Begin(draw);
            LightVolumes.BindSpotVolume(draw, _spotCamera);
            LightVolumes.BindLight(draw, _gBuffer, light);
            draw.Uniform(9, light.Range);
            draw.Uniform(10, Matrix.Invert(Context.Camera.Frustum.View));
            draw.Uniform(11, lightFrustum.ViewProjection);
            draw.Uniform(12, LightVolumes.ToView(light.Transform.AbsolutePosition));
            draw.Uniform(13, LightVolumes.DirectionToView(light));
            draw.Sampler(14, _gBuffer.DiffuseShininess.Texture);
            draw.Sampler(15, _gBuffer.NormalDepth.Texture);
            LightVolumes.DrawVolume(draw, LightVolumes.Cube);
        }
    }

    /// <summary>
    /// Spot lights that cast shadows: the scene's depth is drawn from the light into a shadow map
    /// in DepthPass, then the light is added with that map (program 59). Other lights draw nothing
    /// here.
    /// </summary>
    class ShadowMapLightRenderer : ILightVisitor
    {
        readonly GBuffer _gBuffer;
        readonly System.Action _drawScene;
        readonly GLDrawCall _draw = new GLDrawCall((GLProgram)BundleRegistry.Get(59));
        readonly DepthPass _depthPass = new DepthPass();
        readonly Entity _lightCamera = LightVolumes.CreateCamera();

        public ShadowMapLightRenderer(GBuffer gBuffer, System.Action drawScene)
        {
            _gBuffer = gBuffer;
            _drawScene = drawScene;
        }

        public void Visit(Light light) { }
        public void Visit(PointLight light) { }
        public void Visit(DirectionalLight light) { }
        public void Visit(EnvironmentLight light) { }

        public void Visit(SpotLight light)
        {
            if (!light.CastShadow)
                return;
            LightVolumes.Aim(_lightCamera, light);
            var lightFrustum = _lightCamera.Frustum;

            var shadowMap = FramebufferPool.Lock(light.ShadowMapResolution, light.ShadowMapResolution, Format.RGBA8888, true);
            Context.PushRenderTarget(shadowMap, false);
            Context.PushPass(_depthPass);
            Context.PushCamera(_lightCamera);
            Context.Clear(BufferPacker.PackNormalDepth(new Float3(0, 0, 1), 0.99999f), 1);
            _drawScene();
            Context.PopCamera();
            Context.PopPass();
            Context.PopRenderTarget();

            var shadowCorners = new FrustumCorners(lightFrustum.InverseProjection);
            var draw = _draw;
            LightVolumes.Begin(draw);
            LightVolumes.BindSpotVolume(draw, _lightCamera);
            LightVolumes.BindLight(draw, _gBuffer, light);
            draw.Uniform(9, Matrix.Invert(Context.Camera.Frustum.View));
            draw.Uniform(10, lightFrustum.ViewProjection);
            draw.Uniform(11, shadowCorners.NearCorners);
            draw.Uniform(12, shadowCorners.FarCorners);
            draw.Uniform(13, lightFrustum.View);
            draw.Uniform(14, light.ShadowMapDepthBias);
            draw.Uniform(15, light.Range);
            draw.Uniform(16, LightVolumes.ToView(light.Transform.AbsolutePosition));
            draw.Uniform(17, LightVolumes.DirectionToView(light));
            draw.Sampler(18, _gBuffer.DiffuseShininess.Texture);
            draw.Sampler(19, _gBuffer.NormalDepth.Texture);
            draw.Sampler(20, shadowMap.ColorBuffer);
            LightVolumes.DrawVolume(draw, LightVolumes.Cube);
            FramebufferPool.Release(shadowMap);
        }
    }

    /// <summary>
    /// Environment lights: the environment map reflected off every pixel, scaled by its specular
    /// strength (program 62), over a sphere around the camera that covers the screen. Other
    /// lights draw nothing here.
    /// </summary>
    class EnvironmentLightRenderer : ILightVisitor
    {
        readonly GBuffer _gBuffer;
        readonly GLDrawCall _draw = new GLDrawCall((GLProgram)BundleRegistry.Get(62));

        public EnvironmentLightRenderer(GBuffer gBuffer)
        {
            _gBuffer = gBuffer;
        }

        public void Visit(Light light) { }
        public void Visit(PointLight light) { }
        public void Visit(DirectionalLight light) { }
        public void Visit(SpotLight light) { }

        public void Visit(EnvironmentLight light)
        {
            var camera = Context.Camera;
            var draw = _draw;
            LightVolumes.Begin(draw);
            draw.Attrib(0, VertexAttributeType.Float3, LightVolumes.Sphere.Positions.VertexBuffer, 12, 0);
            // Halfway between the clip planes, so the whole sphere is drawn.
            draw.Uniform(1, (camera.Frustum.ZNear + camera.Frustum.ZFar) * 0.5f);
            draw.Uniform(2, LightVolumes.Translation(camera.Transform.AbsolutePosition));
            draw.Uniform(3, camera.Frustum.ViewProjection);
            draw.Uniform(4, light.Color * light.Multiplier);
            draw.Uniform(5, _gBuffer.NormalDepth.Near);
            draw.Uniform(6, _gBuffer.NormalDepth.Far);
            draw.Uniform(7, Matrix.Invert(camera.Frustum.View));
            draw.Sampler(8, _gBuffer.DiffuseShininess.Texture);
            draw.Sampler(9, light.EnvironmentMap);
            draw.Sampler(10, _gBuffer.NormalDepth.Texture);
            LightVolumes.DrawVolume(draw, LightVolumes.Sphere);
        }
    }
}
