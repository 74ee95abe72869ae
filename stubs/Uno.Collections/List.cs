// Stand-in for the runtime's list (Uno.Collections.List): the BCL list under the runtime's name.
namespace Uno.Collections
{
	public class List<T> : System.Collections.Generic.List<T>
	{
	}
}
