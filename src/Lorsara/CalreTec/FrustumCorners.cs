using Uno;

namespace Lorsara.CalreTec
{
    /// <summary>
    /// The view-space corners of a camera's near and far planes, one a row: top left, top right,
    /// bottom left, bottom right. The shaders rebuild a view-space position from a screen
    /// coordinate and a linear depth between the two planes with them.
    /// </summary>
    class FrustumCorners
    {
        public Float4x4 NearCorners { get; private set; }
        public Float4x4 FarCorners { get; private set; }

        public FrustumCorners(Float4x4 inverseProjection)
        {
            NearCorners = Corners(inverseProjection, -1);
            FarCorners = Corners(inverseProjection, 1);
        }

        static Float4x4 Corners(Float4x4 inverseProjection, float z)
        {
            return new Float4x4(
                new Float4(Vector.TransformCoordinate(new Float3(-1, 1, z), inverseProjection), 1),
                new Float4(Vector.TransformCoordinate(new Float3(1, 1, z), inverseProjection), 1),
                new Float4(Vector.TransformCoordinate(new Float3(-1, -1, z), inverseProjection), 1),
                new Float4(Vector.TransformCoordinate(new Float3(1, -1, z), inverseProjection), 1));
        }
    }
}
