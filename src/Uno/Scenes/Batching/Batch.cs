namespace Uno.Scenes.Batching
{
	/// <summary>
	/// One vertex stream of a batch, filled by Write up to the capacity it was made with. Its
	/// element type (2, 3 or 4 floats) is set by the first write.
	/// </summary>
	public class BatchVertexBuffer
	{
		readonly int _capacity;
		float[] _data;
		int _floats;
		int _components;
		Uno.Graphics.VertexBuffer _vertexBuffer;

		public BatchVertexBuffer(int capacity)
		{
			_capacity = capacity;
		}

		public int Count { get { return _components == 0 ? 0 : _floats / _components; } }

		public Uno.Graphics.VertexAttributeType DataType
		{
			get { return _components == 2 ? Uno.Graphics.VertexAttributeType.Float2 : _components == 4 ? Uno.Graphics.VertexAttributeType.Float4 : Uno.Graphics.VertexAttributeType.Float3; }
		}

		public int StrideInBytes { get { return _components * 4; } }

		/// <summary>The written vertices as a GPU buffer, made again after further writes.</summary>
		public Uno.Graphics.VertexBuffer VertexBuffer
		{
			get
			{
				if (_vertexBuffer == null)
				{
					var bytes = new byte[_floats * 4];
					if (_floats > 0)
						System.Buffer.BlockCopy(_data, 0, bytes, 0, bytes.Length);
					_vertexBuffer = new Uno.Graphics.VertexBuffer(new Buffer(bytes), Uno.Graphics.BufferUsage.Immutable);
				}
				return _vertexBuffer;
			}
		}

		public void Write(Float2 value) { Append(2, value.X, value.Y, 0, 0); }
		public void Write(Float3 value) { Append(3, value.X, value.Y, value.Z, 0); }
		public void Write(Float4 value) { Append(4, value.X, value.Y, value.Z, value.W); }

		void Append(int components, float x, float y, float z, float w)
		{
			if (_components == 0)
			{
				_components = components;
				_data = new float[_capacity * components];
			}
			if (components != _components)
				throw new System.ArgumentException("A stream of " + _components + "-float vertices was given " + components + " floats");
			if (_floats + components > _data.Length)
				throw new System.InvalidOperationException("The batch stream is full at " + Count + " vertices");
			_data[_floats++] = x;
			_data[_floats++] = y;
			if (components > 2) _data[_floats++] = z;
			if (components > 3) _data[_floats++] = w;
			_vertexBuffer = null;
		}
	}

	/// <summary>The 16-bit index stream of a batch, filled by Write up to its capacity.</summary>
	public class BatchIndexBuffer
	{
		readonly ushort[] _data;
		Uno.Graphics.IndexBuffer _indexBuffer;

		public BatchIndexBuffer(int capacity)
		{
			_data = new ushort[capacity];
		}

		public int Count { get; private set; }

		public Uno.Graphics.IndexType DataType { get { return Uno.Graphics.IndexType.UShort; } }

		public Uno.Graphics.IndexBuffer IndexBuffer
		{
			get
			{
				if (_indexBuffer == null)
				{
					var bytes = new byte[Count * 2];
					System.Buffer.BlockCopy(_data, 0, bytes, 0, bytes.Length);
					_indexBuffer = new Uno.Graphics.IndexBuffer(new Buffer(bytes), Uno.Graphics.BufferUsage.Immutable);
				}
				return _indexBuffer;
			}
		}

		public void Write(ushort index)
		{
			if (Count == _data.Length)
				throw new System.InvalidOperationException("The batch index stream is full at " + Count + " indices");
			_data[Count++] = index;
			_indexBuffer = null;
		}
	}

	/// <summary>
	/// Vertex streams and an index stream sized for vertexCount vertices and indexCount indices,
	/// ready to draw with 16-bit indices.
	/// </summary>
	public class Batch
	{
		public BatchVertexBuffer Positions { get; private set; }
		public BatchVertexBuffer Normals { get; private set; }
		public BatchVertexBuffer TexCoord0s { get; private set; }
		public BatchVertexBuffer Tangents { get; private set; }
		public BatchVertexBuffer Attrib0Buffer { get; private set; }
		public BatchVertexBuffer Attrib1Buffer { get; private set; }
		public BatchVertexBuffer Attrib2Buffer { get; private set; }
		public BatchIndexBuffer Indices { get; private set; }

		public Batch(int vertexCount, int indexCount, bool staticBatch)
		{
			Positions = new BatchVertexBuffer(vertexCount);
			Normals = new BatchVertexBuffer(vertexCount);
			TexCoord0s = new BatchVertexBuffer(vertexCount);
			Tangents = new BatchVertexBuffer(vertexCount);
			Attrib0Buffer = new BatchVertexBuffer(vertexCount);
			Attrib1Buffer = new BatchVertexBuffer(vertexCount);
			Attrib2Buffer = new BatchVertexBuffer(vertexCount);
			Indices = new BatchIndexBuffer(indexCount);
		}

		/// <summary>How many vertices a draw of this batch reads: the indices written, or the
		/// positions when there are none.</summary>
		public int VertexCount { get { return Indices.Count > 0 ? Indices.Count : Positions.Count; } }
	}
}
