/*
 * Declares the scene node contract and input event delegates; a node is updated, drawn,
 * hit-tested, traversed by predicate, notified on attach and detach with its parent, and sent
 * events.
 */
using Uno;
using Uno.Collections;

namespace Uno.Scenes
{
	public interface IFlush
	{
		void Flush();
	}

	public delegate void HitTestCallback(HitTestResult result);

	public interface INode
	{
		/// <summary>
		/// The two conversions map a point to absolute coordinates and back.
		/// </summary>
		Float2 ToAbsolute(Float2 pointCoord);
		Float2 FromAbsolute(Float2 pointCoord);

		/** Called on each scene update */
		void Update();
		void FixedUpdate();
		void Draw();
		void Initialize();
		void HitTest(HitTestArgs args);
		bool Traverse(System.Predicate<INode> visit);
		void OnAdded(INode parent);
		void OnRemoved(INode parent);
		void RaiseEvent(SceneEventArgs args);
	}

	public enum PointerEventType
	{
		Down,
		Move,
		Up
	}

	/// <summary>
	/// Each handler takes the sender and its own typed args.
	/// </summary>
	public delegate void SceneEventHandler(object sender, SceneEventArgs args);
	public delegate void PointerDownHandler(object sender, PointerDownArgs args);
	public delegate void PointerUpHandler(object sender, PointerUpArgs args);
	public delegate void PointerMoveHandler(object sender, PointerMoveArgs args);
	public delegate void KeyDownHandler(object sender, KeyDownArgs args);
	public delegate void KeyUpHandler(object sender, KeyUpArgs args);
	public delegate void TextInputHandler(object sender, TextInputArgs args);
}
