/*
 * Connects window input events to scene input. Each time the application calls Draw, Update or
 * FixedUpdate, it hands the root node to the context.
 */
using Uno.Graphics;
using Uno.Geometry;

using Uno.Platform;

namespace Uno.Scenes
{
	public abstract class SceneApplication: Application
	{
		/// <summary>
		/// Not set here. Subclasses assign it, and pointer routing and the three scene passes read
		/// it on every call.
		/// </summary>
		protected INode RootNode;

		protected SceneApplication()
		{
			Window.PointerDown += OnPointerDown;
			Window.PointerUp += OnPointerUp;
			Window.PointerMove += OnPointerMove;
			
			Window.KeyDown += OnKeyDown;
			Window.KeyUp += OnKeyUp;
			
			Window.TextInput += OnTextInput;
		}

		void OnPointerDown(object sender, PointerEventArgs args)
		{
			// Pointer events carry the root node, the finger id and the position.
			Input.RaisePointerDown(RootNode, args.FingerId, args.Position);
		}

		void OnPointerUp(object sender, PointerEventArgs args)
		{
			Input.RaisePointerUp(RootNode, args.FingerId, args.Position);
		}

		void OnPointerMove(object sender, PointerEventArgs args)
		{
			Input.RaisePointerMove(RootNode, args.FingerId, args.Position);
		}

		void OnKeyDown(object sender, Platform.KeyEventArgs args)
		{
			// Key and text events pass no root node, unlike pointer events.
			Input.RaiseKeyDown(args.Key);
		}

		void OnKeyUp(object sender, Platform.KeyEventArgs args)
		{
			Input.RaiseKeyUp(args.Key);
		}

		void OnTextInput(object sender, Platform.TextInputEventArgs args)
		{
			Input.RaiseTextInput(args.Text);
		}
		
		// Animation methods

		public override void Draw()
		{
			Context.DrawScene(RootNode, null);
		}

		public override void Update()
		{
			Context.UpdateScene(RootNode);
		}

		public override void FixedUpdate()
		{
			Context.FixedUpdateScene(RootNode);
		}

	}
}
