using Uno.Graphics;
using Uno.Runtime.Implementation.Internal;

namespace Lorsara.CalreTec
{
    /// <summary>The unit square from (0,0) to (1,1) as two triangles, for full-screen draws.</summary>
    static class Quad
    {
        public static readonly VertexBuffer Vertices = new VertexBuffer(BufferConverters.ToBuffer(new[] { new Uno.Float2(0, 0), new Uno.Float2(1, 0), new Uno.Float2(1, 1), new Uno.Float2(0, 1) }), BufferUsage.Immutable);
        public static readonly IndexBuffer Indices = new IndexBuffer(BufferConverters.ToBuffer(new ushort[] { 0, 1, 2, 2, 3, 0 }), BufferUsage.Immutable);
    }
}
