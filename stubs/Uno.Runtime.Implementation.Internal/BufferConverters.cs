// Stand-in for the runtime's array-to-buffer conversion (Uno.Runtime.Implementation.Internal):
// the array's elements as little-endian bytes, floats component by component.
namespace Uno.Runtime.Implementation.Internal
{
	public static class BufferConverters
	{
		public static Buffer ToBuffer(ushort[] values)
		{
			var bytes = new byte[values.Length * 2];
			System.Buffer.BlockCopy(values, 0, bytes, 0, bytes.Length);
			return new Buffer(bytes);
		}

		public static Buffer ToBuffer(Float2[] values)
		{
			var floats = new float[values.Length * 2];
			for (int i = 0; i < values.Length; i++)
			{
				floats[i * 2] = values[i].X;
				floats[i * 2 + 1] = values[i].Y;
			}
			var bytes = new byte[floats.Length * 4];
			System.Buffer.BlockCopy(floats, 0, bytes, 0, bytes.Length);
			return new Buffer(bytes);
		}
	}
}
