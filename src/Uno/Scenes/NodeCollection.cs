namespace Uno.Scenes
{
	/// <summary>
	/// The children of a node. Each added child is told its parent through OnAdded, each removed
	/// one through OnRemoved with the parent it is removed from.
	/// </summary>
	public class NodeCollection<T> where T : INode
	{
		readonly INode _owner;
		readonly System.Collections.Generic.List<T> _items = new System.Collections.Generic.List<T>();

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

		public bool Remove(T item)
		{
			if (!_items.Remove(item))
				return false;
			item.OnRemoved(_owner);
			return true;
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
