using Lorsara.CalreTec.GBuffers;

namespace Lorsara.CalreTec
{
    /// <summary>The two screen-sized targets the scene is drawn into before lighting.</summary>
    class GBuffer
    {
        public DiffuseShininess DiffuseShininess { get; private set; }
        public NormalDepth NormalDepth { get; private set; }

        public GBuffer()
        {
            DiffuseShininess = new DiffuseShininess();
            NormalDepth = new NormalDepth();
        }
    }
}
