namespace Uno.Content.Models
{
	/// <summary>
	/// A model read from its packed data. The model data is missing art: a model keeps the slice of
	/// the bundle it was made from and has no meshes.
	/// </summary>
	public class Model
	{
		public Buffer Data { get; private set; }

		Model(Buffer data)
		{
			Data = data;
		}

		public static Model CreateFromPsg(Buffer data)
		{
			return new Model(data);
		}
	}
}
