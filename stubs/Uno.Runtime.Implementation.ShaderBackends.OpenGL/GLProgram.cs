// Stand-in for a compiled GL program (Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram).
// No GPU: it keeps its sources and its name list. The first constCount names are compile-time
// constants, the next attribCount attributes, the rest uniforms; a uniform declared sampler2D or
// samplerCube is a sampler.
namespace Uno.Runtime.Implementation.ShaderBackends.OpenGL
{
	public enum GLProgramInput
	{
		Const,
		Attrib,
		Uniform,
		Sampler,
	}

	public class GLProgram
	{
		public string VertexSource { get; private set; }
		public string FragmentSource { get; private set; }
		public string[] Names { get; private set; }
		readonly GLProgramInput[] _kinds;

		GLProgram(string vertexSource, string fragmentSource, int constCount, int attribCount, string[] names)
		{
			VertexSource = vertexSource;
			FragmentSource = fragmentSource;
			Names = names;

			var samplers = new System.Collections.Generic.HashSet<string>();
			var declarations = System.Text.RegularExpressions.Regex.Matches(vertexSource + ";" + fragmentSource, @"uniform\s+sampler(?:2D|Cube)\s+([^;]+);");
			foreach (System.Text.RegularExpressions.Match declaration in declarations)
				foreach (var name in declaration.Groups[1].Value.Split(','))
					samplers.Add(name.Split('[')[0].Trim());

			_kinds = new GLProgramInput[names.Length];
			for (int i = 0; i < names.Length; i++)
				_kinds[i] = i < constCount ? GLProgramInput.Const
					: i < constCount + attribCount ? GLProgramInput.Attrib
					: samplers.Contains(names[i]) ? GLProgramInput.Sampler
					: GLProgramInput.Uniform;
		}

		public static GLProgram Create(string vertexSource, string fragmentSource, int constCount, int attribCount, string[] names)
		{
			return new GLProgram(vertexSource, fragmentSource, constCount, attribCount, names);
		}

		/// <summary>Throws unless index names an input of the given kind.</summary>
		public void Check(int index, GLProgramInput kind)
		{
			if (index < 0 || index >= _kinds.Length)
				throw new System.ArgumentOutOfRangeException("index", kind + " index " + index + " is outside the program's " + _kinds.Length + " inputs");
			if (_kinds[index] != kind)
				throw new System.ArgumentException(kind + " index " + index + " ('" + Names[index] + "') is a " + _kinds[index]);
		}
	}
}
