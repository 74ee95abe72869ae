/*
 * Makes a scene node that carries a list of components alongside its children and drives both.
 * Each lifecycle pass (style invalidation, update, fixed update, initialize, draw, hit test) loops
 * over the components and calls the Node base, which walks the children, and the order of the two
 * differs per pass. Attach and Detach rescan the components to cache the Transform, Frustum and
 * MeshRenderer properties before the virtual hooks run. Input events go to components from last to
 * first and stop once one marks the event handled.
 */
using Uno;
using Uno.Graphics;
using Uno.Designer;

namespace Uno.Scenes {
	[DefaultComponent(typeof(Transform))]
	public class Entity : Node
	{
		[Hide]
		public Entity ParentEntity { [Hide] get { return Parent as Entity; } }
		
		/// <summary>
		/// Created in both constructors with this entity as owner, so Components is never null
		/// after construction.
		/// </summary>
		ComponentCollection components;
		[Components]
		public ComponentCollection Components { [Components] get { return components; } }

		// -- Style handling --

		[Hide]
		public Frustum Frustum { [Hide] get; [Hide] private set; }
		[Hide]
		public Transform Transform { [Hide] get; [Hide] private set; }
		[Hide]
		public MeshRenderer MeshRenderer { [Hide] get; [Hide] private set; }
		Transform defaultTransform;

		public override void InvalidateStyle()
		{
			base.InvalidateStyle();
			for (int i = 0; i < Components.Count; ++i)
				Components[i].InvalidateStyle();
		}

		/// <summary>
		/// Components update before children, because base.OnUpdate is what walks the children.
		/// </summary>
		protected override void OnUpdate()
		{
			for (int i = 0; i < Components.Count; ++i)
				Components[i].TriggerUpdate();
			base.OnUpdate();
		}
		
		protected override void OnFixedUpdate()
		{
			for (int i = 0; i < Components.Count; ++i)
				Components[i].TriggerFixedUpdate();
			base.OnFixedUpdate();
		}

		/// <summary>
		/// Returns the nearest Transform up the chain of entity parents. If none is found, the
		/// topmost entity creates one default Transform on first need and keeps it. Example: a
		/// child and its parent both lack a Transform and the parent has no entity parent, so calls
		/// on either return the parent's cached default.
		/// </summary>
		public Transform FindTransform()
		{
			if (Transform != null) return Transform;
			if (ParentEntity != null) return ParentEntity.FindTransform();
			return defaultTransform ?? (defaultTransform = new Transform());
		}

		/// <summary>
		/// Clears the three cached properties and rescans. When two components share a type, the
		/// later one in the list wins, e.g. two Transforms at indices 0 and 2 leave index 2 cached.
		/// </summary>
		void FindSuitableFixedFunctionComponents()
		{
			Transform = null;
			Frustum = null;
			MeshRenderer = null;

			for (int i = 0; i < Components.Count; ++i)
			{
				var c = Components[i];
				if (c as Frustum != null) Frustum = c as Frustum;
				if (c as Transform != null) Transform = c as Transform;
				if (c as MeshRenderer != null) MeshRenderer = c as MeshRenderer;
			}
		}

		internal void Attach(Component c)
		{
			// Rescans before OnAttach so overrides see cached properties that already reflect the
			// current list.
			FindSuitableFixedFunctionComponents();
			OnAttach(c);
		}

		internal void Detach(Component c)
		{
			FindSuitableFixedFunctionComponents();
			OnDetach(c);
		}

		protected virtual void OnAttach(Component c) {}

		protected virtual void OnDetach(Component c) {}

		// -- Scene graph methods --

		public Entity()
		{
			components = new ComponentCollection(this);
		}
		
		public Entity(Component[] initComponents)
		{
			components = new ComponentCollection(this);

			if (initComponents != null)
				for (int i = 0; i < initComponents.Length; ++i)
					Components.Add(initComponents[i]);

			// Rescans once after all initial components are added, so the cached properties match
			// the starting list.
			FindSuitableFixedFunctionComponents();
		}

		protected override void OnInitialize()
		{
			for (int i = 0; i < Components.Count; ++i)
				Components[i].Initialize();
			base.OnInitialize();
		}

		// -- Rendering methods --

		protected override void OnDraw()
		{
			// Children are drawn before this entity's own components.
			base.OnDraw();
			for (int i = 0; i < components.Count; ++i)
				components[i].Draw();
		}

		// -- Picking methods --
		
		protected override void OnHitTest(HitTestArgs args)
		{
			// Hit test on all components
			for (int i = 0; i < components.Count; ++i)
				components[i].HitTest(args);

			// Components are hit tested before children.
			base.OnHitTest(args);
		}

		// -- Event methods --
		
		protected override void OnPointerDown(PointerDownArgs args)
		{
			// Forward to all components front-to-back
			for (int i = components.Count; i-- > 0; )
			{
				// Iterates from the last component to the first. Unlike Node's handlers it does
				// not call base, so the event is not bubbled to the parent from here.
				components[i].RaisePointerDown(args);
				if (args.IsHandled) return;
			}
		}

		protected override void OnPointerMove(PointerMoveArgs args)
		{
			// Forward to all components front-to-back
			for (int i = components.Count; i-- > 0; )
			{
				components[i].RaisePointerMove(args);
				if (args.IsHandled) return;
			}
		}

		protected override void OnPointerUp(PointerUpArgs args)
		{
			// Forward to all components front-to-back
			for (int i = components.Count; i-- > 0; )
			{
				components[i].RaisePointerUp(args);
				if (args.IsHandled) return;
			}
		}


		protected override void OnKeyDown(KeyDownArgs args)
		{
			// Forward to all components front-to-back
			for (int i = components.Count; i-- > 0; )
			{
				components[i].RaiseKeyDown(args);
				if (args.IsHandled) return;
			}
		}

		protected override void OnKeyUp(KeyUpArgs args)
		{
			// Forward to all components front-to-back
			for (int i = components.Count; i-- > 0; )
			{
				components[i].RaiseKeyUp(args);
				if (args.IsHandled) return;
			}
		}

		protected override void OnTextInput(TextInputArgs args)
		{
			// Forward to all components front-to-back
			for (int i = components.Count; i-- > 0; )
			{
				components[i].RaiseTextInput(args);
				if (args.IsHandled) return;
			}
		}
	}
}
