// Stand-in for the runtime's dictionary (Uno.Collections.Dictionary): the BCL dictionary under the
// runtime's name.
namespace Uno.Collections
{
	public class Dictionary<TKey, TValue> : System.Collections.Generic.Dictionary<TKey, TValue>
	{
	}
}
