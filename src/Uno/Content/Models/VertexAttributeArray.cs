namespace Uno.Content.Models
{
	/// <summary>
	/// One vertex attribute stream of 2, 3 or 4 floats per vertex. GetFloat4 fills the components
	/// a narrower stream lacks with 0.
	/// </summary>
	public class VertexAttributeArray
	{
		readonly Float4[] _values;

		public int Count { get { return _values.Length; } }

		public VertexAttributeArray(Float2[] values)
		{
			_values = new Float4[values.Length];
			for (int i = 0; i < values.Length; i++)
				_values[i] = new Float4(values[i].X, values[i].Y, 0, 0);
		}

		public VertexAttributeArray(Float3[] values)
		{
			_values = new Float4[values.Length];
			for (int i = 0; i < values.Length; i++)
				_values[i] = new Float4(values[i], 0);
		}

		public VertexAttributeArray(Float4[] values)
		{
			_values = (Float4[])values.Clone();
		}

		public Float4 GetFloat4(int index)
		{
			return _values[index];
		}
	}
}
