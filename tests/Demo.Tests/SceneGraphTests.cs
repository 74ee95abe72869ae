/*
 * Exercises the scene graph from several sides: transforms composed through parent entities, a
 * camera's view-projection, pointer presses routed by hit testing and bubbling, key and text input
 * routed by focus, keyframe sampling under each easing, and framebuffer reuse in the pool. Each
 * test builds its own small graph, mostly through EntityWith, and compares vectors with Near.
 * Probe writes every event it gets into one shared list, so a test can assert both which nodes
 * were reached and in what order. Two tests construct an Application before using a Frustum and do
 * not keep it.
 */
using Uno;
using Uno.Scenes;
using Uno.Scenes.Designer;
using Xunit;

namespace Demo.Tests
{
	public class SceneGraphTests
	{
		/// <summary>
		/// Returns the entity while the caller keeps its own reference to the Transform, so later
		/// checks can read absolute values off that same instance after the entity is parented.
		/// </summary>
		static Entity EntityWith(Transform transform)
		{
			var entity = new Entity();
			entity.Components.Add(transform);
			return entity;
		}

		/// <summary>
		/// Compares component by component to three decimal places, because the rotations and
		/// projections in these tests leave floating-point rounding in results that should be whole
		/// numbers.
		/// </summary>
		static void Near(Float3 expected, Float3 actual)
		{
			Assert.Equal(expected.X, actual.X, 3);
			Assert.Equal(expected.Y, actual.Y, 3);
			Assert.Equal(expected.Z, actual.Z, 3);
		}

		[Fact]
		public void ChildTransformFollowsMovedRotatedAndScaledParent()
		{
			var parentTransform = new Transform { Position = new Float3(10, 0, 0), Scaling = new Float3(2) };
			parentTransform.RotationDegrees = new Float3(0, 90, 0);
			var childTransform = new Transform { Position = new Float3(0, 0, 1) };
			var parent = EntityWith(parentTransform);
			var child = EntityWith(childTransform);
			parent.Children.Add(child);

			// Scaled by 2, then turned 90 degrees about Y (+Z goes to +X), then moved by 10 on X.
			Near(new Float3(12, 0, 0), childTransform.AbsolutePosition);
			// The position check above works out as the child's local (0,0,1) scaled to (0,0,2),
			// turned to (2,0,0), then moved to (12,0,0). The child has no rotation of its own, so
			// its absolute rotation is the parent's quarter turn and +Z comes out as +X.
			var turned = Vector.Transform(new Float3(0, 0, 1), childTransform.AbsoluteRotationQuaternion);
			Near(new Float3(1, 0, 0), turned);

			// Reading back the point just set only gives (10,4,0) if the setter undoes the
			// parent's move, turn and scale when it stores the local value.
			childTransform.AbsolutePosition = new Float3(10, 4, 0);
			Near(new Float3(10, 4, 0), childTransform.AbsolutePosition);
			// (0,0,0,1) is the identity quaternion; set as the absolute rotation it must cancel
			// the parent's turn, so +Z stays +Z.
			childTransform.AbsoluteRotationQuaternion = new Float4(0, 0, 0, 1);
			Near(new Float3(0, 0, 1), Vector.Transform(new Float3(0, 0, 1), childTransform.AbsoluteRotationQuaternion));
			// An entity without a transform of its own uses its parent's.
			var bare = new Entity();
			// bare has no Transform component, so FindTransform has to walk up and return the one
			// on child.
			child.Children.Add(bare);
			Assert.Same(childTransform, bare.FindTransform());

			// Taken out of its parent, the child stands on its own.
			parent.Children.Clear();
			// Clearing the parent's Children list also resets the child's Parent, and with no
			// parent the absolute position equals the local Position.
			Assert.Null(child.Parent);
			Near(childTransform.Position, childTransform.AbsolutePosition);
		}

		[Fact]
		public void ViewProjectionMapsPointsInFrontIntoClipSpaceAndBehindOut()
		{
			new Application();
			// With the camera at z = 10 looking down -Z, the near distance 1 and far distance 100
			// put the near plane at world z = 9 and the far plane at z = -90, which the checks
			// below use.
			var frustum = new Frustum(90, 1, 1, 100);
			var camera = EntityWith(new Transform { Position = new Float3(0, 0, 10) });
			camera.Components.Add(frustum);

			var front = Vector.TransformCoordinate(new Float3(0.5f, 0, 0), frustum.ViewProjection);
			Assert.InRange(front.Z, -1f, 1f);
			// Worked: the point is 0.5 to the side at distance 10, and with a 90-degree field of
			// view tan 45° = 1, so clip x = 0.5 / (10 · 1) = 0.05.
			Assert.Equal(0.05f, front.X, 3);
			// The near plane maps to -1 and the far plane to 1.
			Assert.Equal(-1f, Vector.TransformCoordinate(new Float3(0, 0, 9), frustum.ViewProjection).Z, 3);
			Assert.Equal(1f, Vector.TransformCoordinate(new Float3(0, 0, -90), frustum.ViewProjection).Z, 3);
			var behind = Vector.TransformCoordinate(new Float3(0, 0, 20), frustum.ViewProjection);
			// z = 20 lies behind the camera at z = 10, so its depth falls outside -1 to 1 and it
			// is clipped.
			Assert.False(behind.Z >= -1f && behind.Z <= 1f);
		}

		/// <summary>
		/// _hit decides whether the node reports itself during hit testing, and _handles whether it
		/// marks a pointer press as handled.
		/// </summary>
		class Probe : Node
		{
			public readonly System.Collections.Generic.List<string> Log;
			readonly string _name;
			readonly bool _hit;
			readonly bool _handles;

			public Probe(string name, System.Collections.Generic.List<string> log, bool hit, bool handles)
			{
				_name = name;
				Log = log;
				_hit = hit;
				_handles = handles;
			}

			protected override void OnHitTest(HitTestArgs args)
			{
				base.OnHitTest(args);
				if (_hit)
					args.Hit(this);
			}

			protected override void OnPointerDown(PointerDownArgs args)
			{
				// The name is logged before IsHandled is set, so the node that handles a press
				// still appears in the log; only the nodes above it are skipped.
				Log.Add(_name + " down");
				if (_handles)
					args.IsHandled = true;
				base.OnPointerDown(args);
			}

			protected override void OnKeyDown(KeyDownArgs args) { Log.Add(_name + " key " + args.Key); }
			protected override void OnTextInput(TextInputArgs args) { Log.Add(_name + " text " + args.Text); }
			/// <summary>
			/// Focus changes arrive here and are logged by their argument type name, giving the
			/// GotFocusArgs and LostFocusArgs entries the focus test expects.
			/// </summary>
			protected override void OnUnknownEvent(SceneEventArgs args) { Log.Add(_name + " " + args.GetType().Name); }
		}

		[Fact]
		public void PointerPressGoesToWhatIsHitAndBubblesUntilHandled()
		{
			var log = new System.Collections.Generic.List<string>();
			var root = new Probe("root", log, false, false);
			var handler = new Probe("handler", log, false, true);
			var leaf = new Probe("leaf", log, true, false);
			root.Children.Add(handler);
			handler.Children.Add(leaf);

			// The press is raised on root, but leaf is the only node that reports a hit, so
			// delivery starts there. leaf does not handle it, so it bubbles to handler, which
			// does, and root never logs it.
			Input.RaisePointerDown(root, 0, new Float2(5, 5));
			Assert.Equal(new[] { "leaf down", "handler down" }, log);

			// Nothing hit: nothing is raised.
			log.Clear();
			var lone = new Probe("lone", log, false, false);
			// lone is the only node and does not report a hit, so the press has no target.
			Input.RaisePointerDown(lone, 0, new Float2(5, 5));
			Assert.Empty(log);
		}

		[Fact]
		public void KeysAndTextReachOnlyTheFocusedObjectAndFocusMovesLostThenGot()
		{
			var log = new System.Collections.Generic.List<string>();
			var a = new Probe("a", log, false, false);
			var b = new Probe("b", log, false, false);
			// FocusedObject is static and outlives each test, so it is cleared first; with nothing
			// focused a key reaches no node.
			Input.FocusedObject = null;
			Input.RaiseKeyDown(Uno.Platform.Key.Home);
			Assert.Empty(log);

			Input.FocusedObject = a;
			// Moving focus straight from a to b logs a's LostFocusArgs before b's GotFocusArgs.
			Input.FocusedObject = b;
			Input.RaiseKeyDown(Uno.Platform.Key.End);
			Input.RaiseTextInput("x");
			// Clearing focus sends b its LostFocusArgs, the last entry expected.
			Input.FocusedObject = null;
			Assert.Equal(new[] { "a GotFocusArgs", "a LostFocusArgs", "b GotFocusArgs", "b key End", "b text x", "b LostFocusArgs" }, log);
		}

		[Fact]
		public void SampleHoldsOutsideKeysAndEasesBetweenThem()
		{
			var time = new double[] { 1, 3, 5, 7, 9 };
			var left = new float[] { 0, 10, 20, 30, 40 };
			var right = new float[] { 2, 12, 22, 32, 42 };
			// easing[i] picks the curve from key i-1 to key i, so easing[0] is never read. The
			// segments are 1–3 linear, 3–5 constant, 5–7 smooth and 7–9 Hermite.
			var easing = new int[] { 0, (int)Easing.Linear, (int)Easing.Constant, (int)Easing.Smooth, (int)Easing.Tangents };
			var leftTangents = new float[] { 0, 0, 0, 0, 1 };
			// Only the Hermite segment reads tangents: the right tangent of key 3 and the left
			// tangent of key 4, both 1. They are scaled by the segment's 2 s, as the weights 2 ·
			// 0.140625 and 2 · 0.046875 below show.
			var rightTangents = new float[] { 0, 0, 0, 1, 0 };

			// Before the first key the result holds left[0]; past the last key it holds right[4],
			// which is 42.
			Assert.Equal(0f, AnimationHelpers.Sample(time, left, right, easing, leftTangents, rightTangents, 0));
			Assert.Equal(42f, AnimationHelpers.Sample(time, left, right, easing, leftTangents, rightTangents, 10));
			// At a key: its left value when coming into it, constant easing too.
			Assert.Equal(10f, AnimationHelpers.Sample(time, left, right, easing, leftTangents, rightTangents, 3));
			// Worked for the checks below: t = 2 is halfway from 1 to 3, giving 2 + 8 · 0.5 = 6. t
			// = 5.5 is a quarter of the way through 5–7, where smoothstep gives 3 · 0.25² − 2 ·
			// 0.25³ = 0.15625.
			Assert.Equal(20f, AnimationHelpers.Sample(time, left, right, easing, leftTangents, rightTangents, 5));
			// Linear: from right 2 to left 10.
			Assert.Equal(6f, AnimationHelpers.Sample(time, left, right, easing, leftTangents, rightTangents, 2), 4);
			// Constant holds the earlier key's right value.
			Assert.Equal(12f, AnimationHelpers.Sample(time, left, right, easing, leftTangents, rightTangents, 4.5));
			// Smoothstep at a quarter: 22 + 8 * 0.15625.
			Assert.Equal(23.25f, AnimationHelpers.Sample(time, left, right, easing, leftTangents, rightTangents, 5.5), 4);
			// Hermite from 32 to 40 over 2 s, both slopes 1, at the middle: 36 + (1 - 1) * 2 / 8.
			Assert.Equal(36f, AnimationHelpers.Sample(time, left, right, easing, leftTangents, rightTangents, 8), 4);
			// A quarter in: 32 * 0.84375 + 2 * 0.140625 + 40 * 0.15625 - 2 * 0.046875.
			Assert.Equal(33.4375f, AnimationHelpers.Sample(time, left, right, easing, leftTangents, rightTangents, 7.5), 4);
		}

		[Fact]
		public void ReleasedFramebufferIsHandedOutAgainForTheSameSize()
		{
			var pool = new FramebufferPoolImpl();
			// The last argument is part of what a released buffer has to match. A request with
			// false gets a different buffer, and only a request with true gets the released one
			// back.
			var first = pool.Lock(64, 32, Uno.Graphics.Format.RGBA8888, true);
			pool.Release(first);
			Assert.NotSame(first, pool.Lock(64, 32, Uno.Graphics.Format.RGBA8888, false));
			Assert.Same(first, pool.Lock(64, 32, Uno.Graphics.Format.RGBA8888, true));

			// A temporal one lives for its frames, longer when extended, and comes back when over.
			var temporal = pool.GetTemporal(8, 8, Uno.Graphics.Format.RGBA8888, false, 1);
			var held = temporal.Object;
			temporal.ExtendLife(1);
			pool.Update();
			Assert.True(temporal.HasObject);
			pool.Update();
			Assert.False(temporal.HasObject);
			Assert.Same(held, pool.Lock(8, 8, Uno.Graphics.Format.RGBA8888, false));
			var killed = pool.GetTemporal(4, 4, Uno.Graphics.Format.RGBA8888, false, 5);
			// Kill drops the buffer at once instead of waiting out its five frames.
			killed.Kill();
			Assert.False(killed.HasObject);
		}

		/// <summary>
		/// Counts the presses delivered to the entity it is attached to; the picking test uses it
		/// to tell whether a press reached the cube.
		/// </summary>
		class PressLog : Component
		{
			public int Presses;
			protected override void OnPointerDown(PointerDownArgs args) { Presses++; }
		}

		[Fact]
		public void PointerPressPicksThePickableCubeInFrontOfTheCameraAtItsDistance()
		{
			new Application();
			var camera = EntityWith(new Transform { Position = new Float3(0, 0, 10) });
			camera.Components.Add(new Frustum(60, 1, 1, 100));
			var scene = new Scene { Camera = camera };
			var cube = EntityWith(new Transform { Position = new Float3(0, 0, -2), Scaling = new Float3(2) });
			cube.Components.Add(new MeshRenderer { Mesh = new Mesh(Uno.Content.Models.MeshGenerator.CreateCube(new Float3(0), 1)), Pickable = true });
			var log = new PressLog();
			cube.Components.Add(log);
			scene.Children.Add(cube);

			// The window's centre looks straight down -Z onto the cube's front face at z = 0.
			var args = new HitTestArgs(new Float2(640, 360));
			// The ray from the camera at z = 10 meets the cube's face at z = 0, so the recorded
			// hit distance is 10.
			scene.HitTest(args);
			Assert.Same(cube, args.Result.Node);
			Assert.Equal(10f, args.Result.HitDistance, 3);
			Input.RaisePointerDown(scene, 0, new Float2(640, 360));
			// A press near the window's corner misses the cube, so the count stays at the one
			// press from the centre.
			Input.RaisePointerDown(scene, 0, new Float2(5, 5));
			Assert.Equal(1, log.Presses);
		}
	}
}
