// Stand-in for the runtime's byte buffer (Uno.Buffer): a window onto a byte array.
namespace Uno
{
	public class Buffer
	{
		readonly byte[] _data;
		readonly int _offset;

		public int SizeInBytes { get; private set; }

		public Buffer(byte[] data)
			: this(data, 0, data.Length)
		{
		}

		Buffer(byte[] data, int offset, int sizeInBytes)
		{
			_data = data;
			_offset = offset;
			SizeInBytes = sizeInBytes;
		}

		/// <summary>A read-only window of length bytes from offset; it must lie inside this
		/// buffer.</summary>
		public Buffer CreateReadOnlySubBuffer(int offset, int length)
		{
			if (offset < 0 || length < 0 || (long)offset + length > SizeInBytes)
				throw new System.ArgumentOutOfRangeException("length", "Sub-buffer " + offset + "+" + length + " passes the end of a buffer of " + SizeInBytes + " bytes");
			return new Buffer(_data, _offset + offset, length);
		}
	}
}
