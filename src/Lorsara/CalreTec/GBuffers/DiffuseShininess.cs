/*
 * Renders the diffuse/shininess pass into a pooled RGBA8888 framebuffer. Begin locks it, pushes
 * the pass and then the target, and clears to the application's clear color. End flushes and pops
 * in reverse order. EndFrame hands the framebuffer back to the pool, so calls go Begin, End,
 * EndFrame.
 */
using Uno;
using Uno.Graphics;
using Uno.Scenes;

namespace Lorsara.CalreTec.GBuffers
{
    class DiffuseShininess
    {
        readonly DiffuseShininessPass _diffuseShininessPass;

        public Texture2D Texture
        {
            get { return _framebuffer.ColorBuffer; }
        }

        Framebuffer _framebuffer;
        public Framebuffer Framebuffer
        {
            get { return _framebuffer; }
        }

        public DiffuseShininess()
        {
            _diffuseShininessPass = new DiffuseShininessPass();
        }

        public void Begin()
        {
            _framebuffer = FramebufferPool.Lock(Format.RGBA8888, true);
            Context.PushPass(_diffuseShininessPass);
            Context.PushRenderTarget(_framebuffer, true);
            Context.Clear(Application.Current.ClearColor, 1);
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
