/*
 * Makes a node that chooses a camera and pushes it on the context around every pass over its
 * children: update, fixed update, draw, hit test and Traverse. Each push is matched by a pop after
 * the base call, so the context's camera stack returns to its prior state. Drawing can first clear
 * with the stored color.
 */
using System;
using Uno;
using Uno.Scenes;
using Uno.Geometry;
using Uno.Graphics;
using Uno.Designer;

namespace Uno.Scenes
{
	public class Scene : Node
	{
		[Group("Camera")]
		Entity _Camera;
		[Group("Camera")]
		public Entity Camera { [Group("Camera")] get { return _Camera; } [Group("Camera")] set { _Camera = value; } }

		[Group("Camera"), DesignerName("Always use own camera")]
		bool _AlwaysUseOwnCamera;
		[Group("Camera"), DesignerName("Always use own camera")]
		public bool AlwaysUseOwnCamera { [Group("Camera"), DesignerName("Always use own camera")] get { return _AlwaysUseOwnCamera; } [Group("Camera"), DesignerName("Always use own camera")] set { _AlwaysUseOwnCamera = value; } }


		[Group("Scene"), DesignerName("Always clear")]
		bool _AlwaysClear;
		[Group("Scene"), DesignerName("Always clear")]
		public bool AlwaysClear { [Group("Scene"), DesignerName("Always clear")] get { return _AlwaysClear; } [Group("Scene"), DesignerName("Always clear")] set { _AlwaysClear = value; } }

		Float4 _clearColor;
		[Group("Scene"), DesignerName("Clear color"), Color]
		public Float4 ClearColor { [Group("Scene"), DesignerName("Clear color"), Color] set { _clearColor = value; } }

		bool HasCamera
		{
			get
			{
				// An entity only counts as a camera when it has a Frustum component.
				return Camera != null && Camera.Frustum != null;
			}
		}

		public Scene()
		{
			AlwaysClear = true;
			ClearColor = new Float4(0.3137f, 0.3137f, 0.3137f, 1);
		}

		EventHandler Initialized;
		protected override void OnInitialize()
		{
			base.OnInitialize();
			if (Initialized != null)
				Initialized(this, EventArgs.Empty);
		}

		/// <summary>
		/// The scene's own camera wins only when AlwaysUseOwnCamera is set; otherwise a camera
		/// already on the context wins. Example: with the flag off and the context holding a
		/// camera, the scene's own camera is ignored even if set.
		/// </summary>
		Entity ResolveCamera()
		{
			if (AlwaysUseOwnCamera && HasCamera) return Camera;
			if (Context.HasCamera) return Context.Camera;
			if (HasCamera) return Camera;
			return Context.Camera;
		}

		void PushCamera()
		{
			Context.PushCamera(ResolveCamera());
		}

		void PopCamera()
		{
			Context.PopCamera();
		}

		public override bool Traverse(System.Predicate<INode> visit)
		{
			PushCamera();
			var result = base.Traverse(visit);
			PopCamera();
			return result;
		}

		protected override void OnUpdate()
		{
			PushCamera();
			base.OnUpdate();
			PopCamera();
		}

		protected override void OnFixedUpdate()
		{
			PushCamera();
			base.OnFixedUpdate();
			PopCamera();
		}

		protected override void OnDraw()
		{
			// Clearing happens before the camera push.
			if (AlwaysClear)
				Context.Clear(_clearColor, 1.0f);

			PushCamera();
			base.OnDraw();
			PopCamera();
		}

		protected override void OnHitTest(HitTestArgs args)
		{
			PushCamera();
			// Context.Camera is read after the push, so the args get the camera the context holds
			// inside this scene.
			args.PushCamera(Context.Camera);
			base.OnHitTest(args);
			args.PopCamera();
			PopCamera();
		}

	}
}
