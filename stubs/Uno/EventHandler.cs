// Stand-in for the runtime's plain event delegate and its empty arguments (Uno.EventHandler,
// Uno.EventArgs).
namespace Uno
{
	public delegate void EventHandler(object sender, EventArgs args);

	public class EventArgs
	{
		public static readonly EventArgs Empty = new EventArgs();
	}
}
