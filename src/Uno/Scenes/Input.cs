namespace Uno.Scenes
{
	/// <summary>
	/// Routes input into the scene graph. A pointer event goes to what a hit test from the root
	/// finds (or to the node that captured that finger) and bubbles from there; key and text input
	/// go to the focused object.
	/// </summary>
	public static class Input
	{
		static INode _focusedObject;
		static readonly Uno.Collections.Dictionary<int, INode> _captures = new Uno.Collections.Dictionary<int, INode>();

		/// <summary>Setting it sends LostFocusArgs to the old object, then GotFocusArgs to the new
		/// one.</summary>
		public static INode FocusedObject
		{
			get { return _focusedObject; }
			set
			{
				if (value == _focusedObject)
					return;
				var old = _focusedObject;
				_focusedObject = value;
				if (old != null)
					old.RaiseEvent(new LostFocusArgs(old));
				if (value != null)
					value.RaiseEvent(new GotFocusArgs(value));
			}
		}

		internal static INode CapturedBy(int fingerId)
		{
			INode node;
			return _captures.TryGetValue(fingerId, out node) ? node : null;
		}

		internal static void Capture(int fingerId, INode node) { _captures[fingerId] = node; }
		internal static void Release(int fingerId) { _captures.Remove(fingerId); }

		static INode PointerTarget(INode root, int fingerId, Float2 position)
		{
			var captured = CapturedBy(fingerId);
			if (captured != null)
				return captured;
			var args = new HitTestArgs(position);
			root.HitTest(args);
			return args.Result != null ? args.Result.Node : null;
		}

		public static void RaisePointerDown(INode root, int fingerId, Float2 position)
		{
			var target = PointerTarget(root, fingerId, position);
			if (target != null)
				target.RaiseEvent(new PointerDownArgs(target, fingerId, position));
		}

		public static void RaisePointerMove(INode root, int fingerId, Float2 position)
		{
			var target = PointerTarget(root, fingerId, position);
			if (target != null)
				target.RaiseEvent(new PointerMoveArgs(target, fingerId, position));
		}

		public static void RaisePointerUp(INode root, int fingerId, Float2 position)
		{
			var target = PointerTarget(root, fingerId, position);
			if (target != null)
				target.RaiseEvent(new PointerUpArgs(target, fingerId, position));
		}

		public static void RaiseKeyDown(Uno.Platform.Key key)
		{
			if (FocusedObject != null)
				FocusedObject.RaiseEvent(new KeyDownArgs(FocusedObject, key));
		}

		public static void RaiseKeyUp(Uno.Platform.Key key)
		{
			if (FocusedObject != null)
				FocusedObject.RaiseEvent(new KeyUpArgs(FocusedObject, key));
		}

		public static void RaiseTextInput(string text)
		{
			if (FocusedObject != null)
				FocusedObject.RaiseEvent(new TextInputArgs(FocusedObject, text));
		}
	}

	/// <summary>One hit: what was hit and, for 3D hits, how far from the camera.</summary>
	public class HitTestResult
	{
		public HitTestArgs Args { get; private set; }
		public INode Node { get; private set; }
		public bool HasHitDistance { get; private set; }
		public float HitDistance { get; private set; }

		public HitTestResult(HitTestArgs args, INode node, bool hasHitDistance, float hitDistance)
		{
			Args = args;
			Node = node;
			HasHitDistance = hasHitDistance;
			HitDistance = hitDistance;
		}
	}

	/// <summary>
	/// A hit test at one point. The first hit is kept, unless a later one with a distance is
	/// closer than a kept one with a distance. While a callback is pushed, hits go to it instead.
	/// </summary>
	public class HitTestArgs
	{
		readonly System.Collections.Generic.Stack<HitTestCallback> _callbacks = new System.Collections.Generic.Stack<HitTestCallback>();
		readonly System.Collections.Generic.Stack<Entity> _cameras = new System.Collections.Generic.Stack<Entity>();

		public Float2 PointCoord { get; private set; }
		public HitTestResult Result { get; private set; }

		public HitTestArgs(Float2 pointCoord)
		{
			PointCoord = pointCoord;
		}

		public void Hit(INode node) { Hit(new HitTestResult(this, node, false, 0)); }
		public void Hit(INode node, float distance) { Hit(new HitTestResult(this, node, true, distance)); }

		void Hit(HitTestResult result)
		{
			if (_callbacks.Count > 0)
			{
				_callbacks.Peek()(result);
				return;
			}
			if (Result == null || (Result.HasHitDistance && result.HasHitDistance && result.HitDistance < Result.HitDistance))
				Result = result;
		}

		public void PushCallback(HitTestCallback callback) { _callbacks.Push(callback); }
		public void PopCallback() { _callbacks.Pop(); }

		public void PushCamera(Entity camera) { _cameras.Push(camera); }
		public void PopCamera() { _cameras.Pop(); }
	}

	public class SceneEventArgs : System.EventArgs
	{
		public bool IsHandled { get; set; }

		public SceneEventArgs(object source)
		{
		}
	}

	/// <summary>A pointer event raised on target, the node that was hit or that holds the
	/// finger's capture.</summary>
	public class PointerArgs : SceneEventArgs
	{
		readonly INode _target;

		public int FingerId { get; private set; }
		public Float2 PointCoord { get; private set; }

		public PointerArgs(INode target, int fingerId, Float2 pointCoord)
			: base(target)
		{
			_target = target;
			FingerId = fingerId;
			PointCoord = pointCoord;
		}

		/// <summary>Sends this finger's later events to the target until released.</summary>
		public void CapturePointer() { Input.Capture(FingerId, _target); }
		public void ReleasePointer() { Input.Release(FingerId); }
		public bool IsPointerCaptured { get { return Input.CapturedBy(FingerId) == _target; } }
	}

	public class PointerDownArgs : PointerArgs
	{
		public PointerDownArgs(INode target, int fingerId, Float2 pointCoord) : base(target, fingerId, pointCoord) { }
	}

	public class PointerMoveArgs : PointerArgs
	{
		public PointerMoveArgs(INode target, int fingerId, Float2 pointCoord) : base(target, fingerId, pointCoord) { }
	}

	public class PointerUpArgs : PointerArgs
	{
		public PointerUpArgs(INode target, int fingerId, Float2 pointCoord) : base(target, fingerId, pointCoord) { }
	}

	public class KeyDownArgs : SceneEventArgs
	{
		public Uno.Platform.Key Key { get; private set; }
		public KeyDownArgs(object source, Uno.Platform.Key key) : base(source) { Key = key; }
	}

	public class KeyUpArgs : SceneEventArgs
	{
		public Uno.Platform.Key Key { get; private set; }
		public KeyUpArgs(object source, Uno.Platform.Key key) : base(source) { Key = key; }
	}

	public class TextInputArgs : SceneEventArgs
	{
		public string Text { get; private set; }
		public TextInputArgs(object source, string text) : base(source) { Text = text; }
	}

	public class GotFocusArgs : SceneEventArgs
	{
		public GotFocusArgs(object source) : base(source) { }
	}

	public class LostFocusArgs : SceneEventArgs
	{
		public LostFocusArgs(object source) : base(source) { }
	}
}
