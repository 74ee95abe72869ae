using Uno;
using Uno.Graphics;
using Uno.Scenes;
using Uno.Runtime.Implementation.Internal;
using Uno.Runtime.Implementation.ShaderBackends.OpenGL;

namespace Lorsara.CalreTec
{
    /// <summary>
    /// Screen-space ambient occlusion from the G-buffer's normals and depth (program 55). The
    /// occlusion comes out as alpha and darkens the current target's colour.
    /// </summary>
    class AORenderer
    {
        readonly GLDrawCall _draw = new GLDrawCall((GLProgram)BundleRegistry.Get(55));

        /// <summary>The ambient colour the target is cleared to before occlusion.</summary>
        public Float3 Color { get; set; }
        public float Multiplier { get; set; }
        public float Exponent { get; set; }
        /// <summary>The sampling radius in view-space units.</summary>
        public float Radius { get; set; }
        public float Bias { get; set; }
        public float Eps { get; set; }
        /// <summary>The largest sampling radius on screen, whatever the depth.</summary>
        public float MaxScreenRadius { get; set; }

        public void Draw(GBuffer gBuffer)
        {
            var projection = Context.Camera.Frustum.Projection;
            _draw.BlendEnabled = true;
            _draw.BlendSrcRgb = BlendOperand.Zero;
            _draw.BlendDstRgb = BlendOperand.SrcAlpha;
            _draw.DepthTestEnabled = false;
            _draw.Use();
            _draw.Attrib(0, VertexAttributeType.Float2, Quad.Vertices, 8, 0);
            // The per-pixel sample rotation is keyed on pixel coordinates.
            _draw.Uniform(1, (Float2)Context.Viewport.Size);
            _draw.Uniform(2, gBuffer.NormalDepth.Near);
            _draw.Uniform(3, gBuffer.NormalDepth.Far);
            _draw.Uniform(4, Radius);
            _draw.Uniform(5, MaxScreenRadius);
            // A view-space offset over its depth becomes a texture offset through the projection.
            _draw.Uniform(6, new Float2(projection.M11, projection.M22) * 0.5f);
            _draw.Uniform(7, Bias);
            _draw.Uniform(8, Eps);
            _draw.Uniform(9, Multiplier);
            _draw.Uniform(10, Exponent);
            _draw.Sampler(11, gBuffer.NormalDepth.Texture);
            _draw.Draw(6, IndexType.UShort, Quad.Indices);
        }
    }

    /// <summary>
    /// One direction of a separable blur of the occlusion that keeps edges: six neighbours along
    /// Direction weigh less the more their depth and normal differ from the centre's (program 56).
    /// </summary>
    class BilateralBlur
    {
        readonly GLDrawCall _draw = new GLDrawCall((GLProgram)BundleRegistry.Get(56));

        /// <summary>(1, 0) for horizontal, (0, 1) for vertical.</summary>
        public Float2 Direction { get; set; }
        public float NormalEffect { get; set; }
        public float DepthEffect { get; set; }

        public void Draw(GBuffer gBuffer, Texture2D texture)
        {
            var step = Direction / (Float2)texture.Size;
            _draw.DepthTestEnabled = false;
            _draw.Use();
            _draw.Attrib(0, VertexAttributeType.Float2, Quad.Vertices, 8, 0);
            _draw.Uniform(1, step * -3f);
            _draw.Uniform(2, step * -2f);
            _draw.Uniform(3, step * -1f);
            _draw.Uniform(4, step);
            _draw.Uniform(5, step * 2f);
            _draw.Uniform(6, step * 3f);
            _draw.Uniform(7, gBuffer.NormalDepth.Near);
            _draw.Uniform(8, gBuffer.NormalDepth.Far);
            _draw.Uniform(9, DepthEffect);
            _draw.Uniform(10, NormalEffect);
            _draw.Sampler(11, texture);
            _draw.Sampler(12, gBuffer.NormalDepth.Texture);
            _draw.Draw(6, IndexType.UShort, Quad.Indices);
        }
    }

    /// <summary>
    /// Copies the lit image to the current target with, in alpha, how far each pixel lies from the
    /// focus depth relative to the focus range: the amount the depth-of-field blur mixes in. With
    /// depth of field the colour also goes through a per-channel lookup (program 57), without it
    /// straight (program 58).
    /// </summary>
    class ResultBlitter
    {
        readonly GBuffer _gBuffer;
        readonly GLDrawCall _dofDraw = new GLDrawCall((GLProgram)BundleRegistry.Get(57));
        readonly GLDrawCall _plainDraw = new GLDrawCall((GLProgram)BundleRegistry.Get(58));
        readonly Texture2D _lookup;

        public float FocusDepth { get; set; }
        public float FocusRange { get; set; }

        public ResultBlitter(GBuffer gBuffer)
        {
            _gBuffer = gBuffer;
            // The identity lookup: texel i holds i in every channel.
            var ramp = new byte[256 * 4];
            for (int i = 0; i < ramp.Length; i++)
                ramp[i] = (byte)(i / 4);
            _lookup = new Texture2D(new Int2(256, 1), Format.RGBA8888, ramp);
        }

        public void Draw(Texture2D color, bool dof)
        {
            var draw = dof ? _dofDraw : _plainDraw;
            draw.DepthTestEnabled = false;
            draw.Use();
            draw.Attrib(0, VertexAttributeType.Float2, Quad.Vertices, 8, 0);
            draw.Uniform(1, _gBuffer.NormalDepth.Near);
            draw.Uniform(2, _gBuffer.NormalDepth.Far);
            draw.Uniform(3, FocusDepth);
            draw.Uniform(4, FocusRange);
            int sampler = 5;
            if (dof)
                draw.Sampler(sampler++, _lookup);
            draw.Sampler(sampler++, color);
            draw.Sampler(sampler, _gBuffer.NormalDepth.Texture);
            draw.Draw(6, IndexType.UShort, Quad.Indices);
        }
    }
}
