namespace Uno.Scenes
{
	/// <summary>
	/// A part of an entity: transform, frustum, renderer, light. It draws, hit-tests, updates and
	/// receives events through its entity.
	/// </summary>
	public class Component : Uno.Styling.Styleable
	{
		public Entity Entity { get; internal set; }

		protected override Uno.Styling.Styleable StyleParent { get { return Entity; } }

		/// <summary>
		/// The entity's own transform, else the nearest one up the entity chain.
		/// </summary>
		public Transform Transform
		{
			get { return Entity != null ? Entity.FindTransform() : null; }
		}

		public void Initialize() { OnInitialize(); }
		public void Draw() { OnDraw(); }
		public void HitTest(HitTestArgs args) { OnHitTest(args); }
		public void TriggerUpdate() { OnUpdate(); }
		public void TriggerFixedUpdate() { OnFixedUpdate(); }

		public void RaisePointerDown(PointerDownArgs args) { OnPointerDown(args); }
		public void RaisePointerMove(PointerMoveArgs args) { OnPointerMove(args); }
		public void RaisePointerUp(PointerUpArgs args) { OnPointerUp(args); }
		public void RaiseKeyDown(KeyDownArgs args) { OnKeyDown(args); }
		public void RaiseKeyUp(KeyUpArgs args) { OnKeyUp(args); }
		public void RaiseTextInput(TextInputArgs args) { OnTextInput(args); }

		protected virtual void OnInitialize() { }
		protected virtual void OnDraw() { }
		protected virtual void OnHitTest(HitTestArgs args) { }
		protected virtual void OnUpdate() { }
		protected virtual void OnFixedUpdate() { }
		protected virtual void OnPointerDown(PointerDownArgs args) { }
		protected virtual void OnPointerMove(PointerMoveArgs args) { }
		protected virtual void OnPointerUp(PointerUpArgs args) { }
		protected virtual void OnKeyDown(KeyDownArgs args) { }
		protected virtual void OnKeyUp(KeyUpArgs args) { }
		protected virtual void OnTextInput(TextInputArgs args) { }
	}

	/// <summary>
	/// The components of one entity, in the order they were added. Adding one attaches it to the
	/// entity.
	/// </summary>
	public class ComponentCollection
	{
		readonly Entity _owner;
		readonly Uno.Collections.List<Component> _items = new Uno.Collections.List<Component>();

		public ComponentCollection(Entity owner)
		{
			_owner = owner;
		}

		public int Count { get { return _items.Count; } }

		public Component this[int index] { get { return _items[index]; } }

		public void Add(Component component)
		{
			_items.Add(component);
			component.Entity = _owner;
			_owner.Attach(component);
		}

		/// <summary>
		/// Calls action for each component that is a T, in order.
		/// </summary>
		public void Each<T>(System.Action<T> action) where T : Component
		{
			for (int i = 0; i < _items.Count; i++)
			{
				var item = _items[i] as T;
				if (item != null)
					action(item);
			}
		}
	}
}
