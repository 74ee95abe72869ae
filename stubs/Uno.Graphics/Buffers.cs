// Stand-in for the runtime's GPU vertex and index buffers (Uno.Graphics): they keep the data they
// were given.
namespace Uno.Graphics
{
	public class VertexBuffer
	{
		public Buffer Buffer { get; private set; }

		public VertexBuffer(Buffer buffer, BufferUsage usage)
		{
			Buffer = buffer;
		}
	}

	public class IndexBuffer
	{
		public Buffer Buffer { get; private set; }

		public IndexBuffer(Buffer buffer, BufferUsage usage)
		{
			Buffer = buffer;
		}
	}
}
