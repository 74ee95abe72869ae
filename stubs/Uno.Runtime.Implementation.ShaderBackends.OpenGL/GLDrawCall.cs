// Stand-in for a GL draw call (Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall). No GPU:
// each input is checked against the program's name list (index in range and of the right kind);
// Draw records the program in the frame's draw list.
namespace Uno.Runtime.Implementation.ShaderBackends.OpenGL
{
	using Uno.Graphics;

	public class GLDrawCall
	{
		/// <summary>The programs drawn since the host last cleared the list, one entry a
		/// draw.</summary>
		public static readonly System.Collections.Generic.List<GLProgram> DrawnThisFrame = new System.Collections.Generic.List<GLProgram>();

		public GLProgram Program { get; private set; }

		public bool BlendEnabled { get; set; }
		public BlendOperand BlendSrcRgb { get; set; }
		public BlendOperand BlendSrcAlpha { get; set; }
		public BlendOperand BlendDstRgb { get; set; }
		public BlendOperand BlendDstAlpha { get; set; }
		public bool DepthTestEnabled { get; set; }
		public bool WriteDepth { get; set; }
		public bool WriteRed { get; set; }
		public bool WriteGreen { get; set; }
		public bool WriteBlue { get; set; }
		public bool WriteAlpha { get; set; }

		public GLDrawCall(GLProgram program)
		{
			Program = program;
			BlendSrcRgb = BlendSrcAlpha = BlendOperand.One;
			BlendDstRgb = BlendDstAlpha = BlendOperand.Zero;
			DepthTestEnabled = WriteDepth = WriteRed = WriteGreen = WriteBlue = WriteAlpha = true;
		}

		/// <summary>
		/// Use has an empty body in this stub, whereas the runtime's draw call binds its GL program
		/// and render state before drawing.
		/// </summary>
		public void Use() { }

		public void Const(int index, bool value) { Program.Check(index, GLProgramInput.Const); }
		public void Const(int index, int value) { Program.Check(index, GLProgramInput.Const); }

		public void Attrib(int index, VertexAttributeType type, VertexBuffer buffer, int stride, int offset)
		{
			Program.Check(index, GLProgramInput.Attrib);
		}

		/// <summary>
		/// Like every input setter here, this only checks the index and then drops the value,
		/// whereas the runtime uploads it to the GPU.
		/// </summary>
		public void Uniform(int index, float value) { Program.Check(index, GLProgramInput.Uniform); }
		public void Uniform(int index, Float2 value) { Program.Check(index, GLProgramInput.Uniform); }
		public void Uniform(int index, Float3 value) { Program.Check(index, GLProgramInput.Uniform); }
		public void Uniform(int index, Float4 value) { Program.Check(index, GLProgramInput.Uniform); }
		public void Uniform(int index, Float3x3 value) { Program.Check(index, GLProgramInput.Uniform); }
		public void Uniform(int index, Float4x4 value) { Program.Check(index, GLProgramInput.Uniform); }
		public void Uniform(int index, Float3[] value) { Program.Check(index, GLProgramInput.Uniform); }
		public void Uniform(int index, Float4x4[] value) { Program.Check(index, GLProgramInput.Uniform); }

		public void Sampler(int index, Texture2D texture) { Program.Check(index, GLProgramInput.Sampler); }
		public void Sampler(int index, Texture2D texture, SamplerState state) { Program.Check(index, GLProgramInput.Sampler); }
		public void Sampler(int index, TextureCube texture) { Program.Check(index, GLProgramInput.Sampler); }

		/// <summary>
		/// count, indexType and indexBuffer are ignored in this stub, whereas the runtime issues an
		/// indexed GL draw of count indices.
		/// </summary>
		public void Draw(int count, IndexType indexType, IndexBuffer indexBuffer)
		{
			DrawnThisFrame.Add(Program);
		}
	}
}
