namespace Uno.Scenes
{
	/// <summary>
	/// The children of a node. Each added child is told its parent through OnAdded; Clear tells each
	/// one through OnRemoved the parent it is removed from.
	/// </summary>
	public class NodeCollection<T> where T : INode
	{
		readonly INode _owner;
		readonly Uno.Collections.List<T> _items = new Uno.Collections.List<T>();

		public NodeCollection(INode owner)
		{
			_owner = owner;
		}

		public int Count { get { return _items.Count; } }
		public bool IsEmpty { get { return _items.Count == 0; } }
		public T this[int index] { get { return _items[index]; } }

		public void Add(T item)
		{
			_items.Add(item);
			item.OnAdded(_owner);
		}

		public void Clear()
		{
			var removed = _items.ToArray();
			_items.Clear();
			foreach (var item in removed)
				item.OnRemoved(_owner);
		}
	}
}
