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

	public enum Format
	{
		RGBA8888,
	}

	public enum BlendOperand
	{
		Zero,
		One,
		SrcColor,
		SrcAlpha,
		OneMinusSrcAlpha,
		DstColor,
	}

	public enum VertexAttributeType
	{
		Float,
		Float2,
		Float3,
		Float4,
	}

	public enum BufferUsage
	{
		None,
		Immutable,
		Dynamic,
	}

	public enum SamplerState
	{
		LinearClamp,
	}
}
