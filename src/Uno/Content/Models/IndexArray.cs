namespace Uno.Content.Models
{
	/// <summary>
	/// The index stream of a mesh, with the index type it was built from.
	/// </summary>
	public class IndexArray
	{
		readonly int[] _indices;

		public Uno.Graphics.IndexType Type { get; private set; }
		public int Count { get { return _indices.Length; } }

		public IndexArray(ushort[] indices)
		{
			Type = Uno.Graphics.IndexType.UShort;
			_indices = new int[indices.Length];
			for (int i = 0; i < indices.Length; i++)
				_indices[i] = indices[i];
		}

		public int GetInt(int index)
		{
			return _indices[index];
		}
	}
}
