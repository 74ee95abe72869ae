/*
 * Renders the normal/depth pass for the current camera into a pooled RGBA8888 framebuffer. Begin
 * also stores the frustum corners from the camera's inverse projection, which Near and Far expose.
 * End flushes and pops the target and pass in reverse order, and EndFrame returns the framebuffer
 * to the pool.
 */
using Uno;
using Uno.Graphics;
using Uno.Scenes;

namespace Lorsara.CalreTec.GBuffers
{
    class NormalDepth
    {
        readonly NormalDepthPass _normalDepthPass;

        FrustumCorners _frustumCorners;
        Framebuffer _framebuffer;

        public Float4x4 Near
        {
            get { return _frustumCorners.NearCorners; }
        }
        public Float4x4 Far
        {
            get { return _frustumCorners.FarCorners; }
        }

        public Texture2D Texture
        {
            get { return _framebuffer.ColorBuffer; }
        }

        public NormalDepth()
        {
            _normalDepthPass = new NormalDepthPass();
        }

        public void Begin()
        {
            _frustumCorners = new FrustumCorners(Context.Camera.Frustum.InverseProjection);
            _framebuffer = FramebufferPool.Lock(Format.RGBA8888, true);
            Context.PushPass(_normalDepthPass);
            Context.PushRenderTarget(_framebuffer, true);
            // Clears to a packed normal of (0, 0, 1) at depth 0.99999, so pixels that no geometry
            // covers hold that packed value.
            Context.Clear(BufferPacker.PackNormalDepth(new Float3(0,0,1), 0.99999f), 1);
        }

        public void End()
        {
            Context.Flush();
            Context.PopRenderTarget();
            Context.PopPass();
        }

        public void EndFrame()
        {
            FramebufferPool.Release(_framebuffer);
        }
    }
}
