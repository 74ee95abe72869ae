using Uno;

namespace Lorsara.CalreTec
{
    /// <summary>
    /// Packs values into 8-bit channels the way the G-buffer shaders unpack them.
    /// </summary>
    public static class BufferPacker
    {
        /// <summary>
        /// Two values in [0, 1] at 4 bits each, in one channel: a in the low nibble, b in the high
        /// one. The light shaders read them back as (a, b) rounded down to fifteenths.
        /// </summary>
        public static float PackTwoFloats(float a, float b)
        {
            return (Math.Floor(a * 15f) + Math.Floor(b * 15f) * 16f) / 255f;
        }

        /// <summary>
        /// A unit view-space normal as a sphere-map pair in XY, and a depth in [0, 1) over two
        /// channels in ZW, read back as Z + W / 255.
        /// </summary>
        public static Float4 PackNormalDepth(Float3 normal, float depth)
        {
            float f = Math.Sqrt(8f * normal.Z + 8f);
            float high = depth - Math.Floor(depth);
            float low = depth * 255f - Math.Floor(depth * 255f);
            return new Float4(normal.X / f + 0.5f, normal.Y / f + 0.5f, high - low / 255f, low);
        }
    }
}
