/*
 * Implements the tree node that scene types build on: it tracks its parent, owns a child
 * collection and forwards each lifecycle pass down to its children. Update and FixedUpdate run at
 * most once per context frame index, while Initialize, Draw and HitTest run on every call. Input
 * events arrive through RaiseEvent and are dispatched by argument type. By default they bubble up
 * through each parent's RaiseEvent until handled or until the root is reached. Traverse visits the
 * subtree depth-first and stops at the first visit that returns true.
 */
using Uno;
using Uno.Collections;
using Uno.Graphics;
using Uno.Designer;
using Uno.Styling;

namespace Uno.Scenes
{
	public class Node : Uno.Styling.Styleable, INode
	{
		INode _parent;
		public virtual INode Parent { get { return _parent; } }
		
		protected override Styleable StyleParent { get { return Parent as Styleable; } }

		NodeCollection<INode> children;
		[Primary]
		public NodeCollection<INode> Children { [Primary] get { return children; } }

		/// <summary>
		/// Removal clears _parent.
		/// </summary>
		protected virtual void OnAdded(INode parent) { _parent = parent; }
		/// <summary>
		/// Sets the parent to null whichever parent is passed, while OnAdded stores the given one.
		/// Overrides should call base to keep Parent in step.
		/// </summary>
		protected virtual void OnRemoved(INode parent) { _parent = null; }
		void INode.OnAdded(INode parent) { OnAdded(parent); }
		void INode.OnRemoved(INode parent) { OnRemoved(parent); }

		public override void InvalidateStyle()
		{
			base.InvalidateStyle();
			for (int i = 0; i < Children.Count; ++i)
				if (Children[i] is Styleable)
					((Styleable)Children[i]).InvalidateStyle();
		}

		/// <summary>
		/// The base node adds no mapping of its own, so the point passes unchanged through each
		/// parent up to the root, which returns it as is. Overriding types can apply their own
		/// mapping.
		/// </summary>
		public virtual Float2 ToAbsolute(Float2 pointCoord)
		{
			if (Parent != null)
				return Parent.ToAbsolute(pointCoord);
			return pointCoord;
		}

		public virtual Float2 FromAbsolute(Float2 pointCoord)
		{
			if (Parent != null)
				return Parent.FromAbsolute(pointCoord);
			return pointCoord;
		}

		/// <summary>
		/// Holds the last frame index this node updated in. A second Update call in the same frame,
		/// for instance through two paths, returns at once.
		/// </summary>
		int frameIndex;
		public virtual void Update()
		{
			if (frameIndex == Context.FrameIndex) return;
			frameIndex = Context.FrameIndex;
			OnUpdate();
		}

		int fixedFrameIndex;
		public virtual void FixedUpdate()
		{
			if (fixedFrameIndex == Context.FixedFrameIndex) return;
			fixedFrameIndex = Context.FixedFrameIndex;
			OnFixedUpdate();
		}

		protected virtual void OnUpdate()
		{
			for (int i = 0; i < Children.Count; ++i)
				Children[i].Update();
		}

		protected virtual void OnFixedUpdate()
		{
			for (int i = 0; i < Children.Count; ++i)
				Children[i].FixedUpdate();
		}
		
		public Node()
		{
			children = new NodeCollection<INode>(this);
		}

		public virtual void Initialize() { OnInitialize(); }

		protected virtual void OnInitialize()
		{
			for (int i = 0; i < Children.Count; ++i)
				Children[i].Initialize();
		}


		public virtual void Draw() { OnDraw(); }

		protected virtual void OnDraw()
		{
			for (int i = 0; i < Children.Count; ++i)
				Children[i].Draw();
		}

		public virtual void HitTest(HitTestArgs args) { OnHitTest(args); }

		protected virtual void OnHitTest(HitTestArgs args)
		{
			// Children are tested from last to first.
			for (int i = Children.Count; i-- > 0; )
				Children[i].HitTest(args);
		}

		public virtual void RaiseEvent(SceneEventArgs args)
		{
			// The first matching type wins. Any other args type goes to OnUnknownEvent, which by
			// default bubbles.
			if (args is PointerMoveArgs) OnPointerMove((PointerMoveArgs)args);
			else if (args is PointerDownArgs) OnPointerDown((PointerDownArgs)args);
			else if (args is PointerUpArgs) OnPointerUp((PointerUpArgs)args);
			else if (args is KeyDownArgs) OnKeyDown((KeyDownArgs)args);
			else if (args is KeyUpArgs) OnKeyUp((KeyUpArgs)args);
			else if (args is TextInputArgs) OnTextInput((TextInputArgs)args);
			else OnUnknownEvent(args);
		}

		protected void BubbleEvent(SceneEventArgs args)
		{
			// Stops at the root or once the event is handled. Otherwise the parent dispatches
			// again, so an unhandled event climbs one level per call.
			if (Parent == null) return;
			if (args.IsHandled) return;
			Parent.RaiseEvent(args);
		}

		protected virtual void OnUnknownEvent(SceneEventArgs args)
		{
			this.BubbleEvent(args);
		}

		protected virtual void OnPointerDown(PointerDownArgs args)
		{
			this.BubbleEvent(args);
		}

		protected virtual void OnPointerMove(PointerMoveArgs args)
		{
			this.BubbleEvent(args);
		}

		protected virtual void OnPointerUp(PointerUpArgs args)
		{
			this.BubbleEvent(args);
		}

		protected virtual void OnKeyDown(KeyDownArgs args)
		{
			this.BubbleEvent(args);
		}

		protected virtual void OnKeyUp(KeyUpArgs args)
		{
			this.BubbleEvent(args);
		}

		protected virtual void OnTextInput(TextInputArgs args)
		{
			this.BubbleEvent(args);
		}

		/// <summary>
		/// Pre-order: this node is visited before its children. A null visit still walks the whole
		/// tree and returns false.
		/// </summary>
		public virtual bool Traverse(System.Predicate<INode> visit)
		{
			if (visit != null)
			{
				if (visit(this))
					return true;
			}
			for (int i = 0; i < children.Count; ++i)
				if (children[i].Traverse(visit))
					return true;
			return false;
		}

		/// <summary>
		/// Calls action on every node of type T in the tree below and including this one.
		/// </summary>
		public void TraverseType<T>(System.Action<T> action)
		{
			// The VisitAction always returns false, so the whole subtree is walked.
			Traverse(new VisitAction<T>(action).VisitNode);
		}
	}

	class VisitAction<T> : VisitType<T>
	{
		System.Action<T> _visit;

		protected override bool Visit(T t)
		{
			_visit(t);
			return false;
		}

		public VisitAction(System.Action<T> visit)
		{
			_visit = visit;
		}
	}

	abstract class VisitType<T>
	{
		protected abstract bool Visit(T node);

		/// <summary>Visits node when it is a T; other nodes are passed over.</summary>
		public bool VisitNode(INode node)
		{
			// Nodes that are not T return false, so traversal continues past them.
			return node is T && Visit((T)node);
		}
	}
}
