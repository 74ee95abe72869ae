// Stand-in for the runtime compiler's marker attributes (Uno.Compiler and
// Uno.Compiler.ExportTargetInterop); they carry no behaviour here.
namespace Uno.Compiler
{
	public class UxGeneratedAttribute : System.Attribute
	{
	}
}

namespace Uno.Compiler.ExportTargetInterop
{
	public class TargetSpecificImplementationAttribute : System.Attribute
	{
	}
}
