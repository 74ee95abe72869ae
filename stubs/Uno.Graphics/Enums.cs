// Stand-in for the runtime's graphics enums (Uno.Graphics) that the model and draw code name.
namespace Uno.Graphics
{
	public enum PrimitiveType
	{
		Triangles,
	}

	public enum IndexType
	{
		UShort,
		UInt,
	}
}
