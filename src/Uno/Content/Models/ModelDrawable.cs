namespace Uno.Content.Models
{
	/// <summary>
	/// A mesh ready to draw, with the bone matrices that move its vertices when it is skinned.
	/// </summary>
	public class ModelDrawable
	{
		public ModelMesh Mesh { get; private set; }
		public Float4x4[] BoneTransforms { get; private set; }

		public ModelDrawable(ModelMesh mesh)
			: this(mesh, null)
		{
		}

		public ModelDrawable(ModelMesh mesh, Float4x4[] boneTransforms)
		{
			Mesh = mesh;
			BoneTransforms = boneTransforms;
		}
	}
}
