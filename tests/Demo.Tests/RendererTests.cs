/*
 * Builds a scene with a CalreTec renderer holding a cube, a point light and a shadow-casting spot
 * light, draws it through Context.DrawScene, and compares the registry slots of the drawn GL
 * programs with each stage order expected. Build reloads the registry and creates an Application
 * every time, and Frame clears the draw log before drawing. Further checks cover framebuffer
 * release, the glow blend, BufferPacker's encodings against the shader formulas, and which program
 * DefaultMaterial picks per pass. Passes pushed on Context are popped again, because that state is
 * shared by every test.
 */
using Lorsara.CalreTec;
using Uno;
using Uno.Scenes;
using Uno.Runtime.Implementation.ShaderBackends.OpenGL;
using Xunit;

namespace Demo.Tests
{
	public class RendererTests
	{
		class World
		{
			public Scene Scene = new Scene();
			public CalreTec Renderer;
			public Entity Cube;
			public MeshRenderer CubeRenderer;
		}

		/// <summary>
		/// Components are added in argument order.
		/// </summary>
		static Entity With(params Component[] components)
		{
			var entity = new Entity();
			foreach (var c in components)
				entity.Components.Add(c);
			return entity;
		}

		static World Build()
		{
			Registry.Load();
			new Application();
			var w = new World();
			// The camera stands 20 units along Z from the cube at the origin.
			var camera = With(new Transform { Position = new Float3(0, 0, 20) }, new Frustum());
			w.Scene.Camera = camera;
			w.Renderer = new CalreTec();
			w.Scene.Children.Add(w.Renderer);
			w.CubeRenderer = new MeshRenderer { Mesh = new Mesh(Uno.Content.Models.MeshGenerator.CreateCube(new Float3(0), 1)), Material = new DefaultMaterial() };
			w.Cube = With(new Transform(), w.CubeRenderer);
			w.Renderer.Children.Add(w.Cube);
			w.Renderer.Children.Add(With(new Transform { Position = new Float3(5, 5, 5) }, new PointLight()));
			// Only the spot light casts shadows, so the shadow map program 34 appears once, just
			// before 59.
			w.Renderer.Children.Add(With(new Transform { Position = new Float3(0, 10, 0) }, new SpotLight { CastShadow = true }));
			return w;
		}

		static System.Collections.Generic.List<int> Frame(INode root)
		{
			// Clearing first makes Registry.Drawn report only this frame's programs.
			GLDrawCall.DrawnThisFrame.Clear();
			Context.DrawScene(root, null);
			return Registry.Drawn();
		}

		[Fact]
		public void OneFrameRunsEveryStageInOrderAndReleasesItsFramebuffers()
		{
			var w = Build();
			w.Renderer.GEnabled = true;
			w.Renderer.DOFEnabled = true;
			int locked = FramebufferPool.LockedCount;

			var expected = new System.Collections.Generic.List<int>
			{
				32, 33,         // G-buffer: diffuse-shininess, normal-depth
				55, 56, 56,     // ambient occlusion, blurred both ways
				64,             // times the diffuse colour
				60,             // the point light
				34, 59,         // the spot light's shadow map, then the light
				63, 35,         // glow: clear, emissive
				65, 65, 65,     // three blur levels
				66, 66, 66, 66, // added back
				57,             // result with depth of field
			};
			for (int i = 0; i < 10; i++)
				expected.Add(68); // five passes, two directions
			expected.Add(67);
			Assert.Equal(expected, Frame(w.Scene));
			// Every framebuffer locked during the frame must be unlocked by its end.
			Assert.Equal(locked, FramebufferPool.LockedCount);
			// The glow levels are added to the lit picture, weighted by mul, which program 66 puts
			// in alpha.
			var blend = Private.Get<GLDrawCall>(w.Renderer, "_blitBlendDraw");
			// With SrcAlpha and One, and the blend equation adding, the output is the glow colour
			// × its alpha + the existing colour × 1.
			Assert.Equal(Uno.Graphics.BlendOperand.SrcAlpha, blend.BlendSrcRgb);
			Assert.Equal(Uno.Graphics.BlendOperand.One, blend.BlendDstRgb);
		}

		[Fact]
		public void StagesThatAreSwitchedOffDoNotRun()
		{
			var w = Build();
			w.Renderer.AOEnabled = false;
			w.Renderer.BBEnabled = false;
			w.Renderer.LEnabled = false;
			// Without depth of field the result is drawn by 58 rather than 57, and the blur
			// programs 68 and 67 do not run.
			Assert.Equal(new[] { 32, 33, 64, 58 }, Frame(w.Scene));

			// Shadows off: the light renderer draws the shadow-casting spot light itself.
			w.Renderer.LEnabled = true;
			w.Renderer.LShadows = false;
			Assert.Equal(new[] { 32, 33, 64, 60, 61, 58 }, Frame(w.Scene));
		}

		[Fact]
		public void DisabledRendererOrDepthPassDrawsChildrenPlainly()
		{
			var w = Build();
			w.Renderer.Enabled = false;
			// Only 36 draws, the slot DefaultMaterial picks for the plain passes in the last test;
			// the lights add nothing.
			Assert.Equal(new[] { 36 }, Frame(w.Scene));

			w.Renderer.Enabled = true;
			// Under CalreTec's DepthPass, only the depth program 34 draws, the same one the shadow
			// map uses.
			Context.PushPass(new Lorsara.CalreTec.DepthPass());
			var drawn = Frame(w.Scene);
			// The pass is popped before asserting so that it cannot leak into later tests.
			Context.PopPass();
			Assert.Equal(new[] { 34 }, drawn);
		}

		static float Fract(float x) { return x - (float)System.Math.Floor(x); }

		[Fact]
		public void PackedValuesDecodeThroughTheShadersFormulas()
		{
			// Two floats: G = F * 255; H = floor(G / 16); I = G - H * 16; (I / 15, H / 15).
			float packed = BufferPacker.PackTwoFloats(0.6f, 0.2f);
			// 0.6 and 0.2 come back as 9/15 and 3/15. Each value takes one of 16 steps, and the
			// second one lands in the high part: G = 3 × 16 + 9 = 57.
			float g = packed * 255f;
			// The 1e-4 nudge lets a G that lands just under a multiple of 16, such as 47.99999 for
			// 48, still floor to 3.
			float h = (float)System.Math.Floor(g / 16f + 1e-4f);
			Assert.Equal(9f / 15f, (g - h * 16f) / 15f, 3);
			Assert.Equal(3f / 15f, h / 15f, 3);

			// Normal: v = xy * 4 - 2; w = dot(v, v); n = (v * sqrt(1 - w / 4), 1 - w / 2).
			// Depth: z + w / 255.
			var normal = Vector.Normalize(new Float3(0.3f, -0.5f, 0.8f));
			var p = BufferPacker.PackNormalDepth(normal, 0.4321f);
			// Components packed in 0 to 1 map to -2 to 2 here.
			var v = new Float2(p.X, p.Y) * 4f - 2f;
			float dot = v.X * v.X + v.Y * v.Y;
			var decoded = new Float3(v * Math.Sqrt(1 - dot / 4), 1 - dot / 2);
			Assert.Equal(normal.X, decoded.X, 4);
			Assert.Equal(normal.Y, decoded.Y, 4);
			Assert.Equal(normal.Z, decoded.Z, 4);
			// Z holds the coarse depth and W the remainder scaled by 255; together they must give
			// the depth back to 5 decimals.
			Assert.Equal(0.4321f, p.Z + p.W / 255f, 5);
			// Both parts must stay in the 0 to 1 range that a normalized colour channel holds.
			Assert.InRange(p.Z, 0f, 1f);
			Assert.InRange(p.W, 0f, 1f);
		}

		[Fact]
		public void DefaultMaterialPicksEachPassesProgram()
		{
			var w = Build();
			// Two distinct DepthPass classes are listed, CalreTec's and Uno.Scenes'.
			var passes = new Pass[] { new DiffuseShininessPass(), new NormalDepthPass(), new Lorsara.CalreTec.DepthPass(), new EmissivePass(), new Uno.Scenes.DepthPass(), new DefaultPass() };
			// A second renderer shares the material but draws a ModelDrawable with a single
			// identity matrix, so each pass should pick a different program for it.
			var skinned = new MeshRenderer
			{
				Mesh = new Mesh(new Uno.Content.Models.ModelDrawable(Uno.Content.Models.MeshGenerator.CreateCube(new Float3(0), 1), new[] { Float4x4.Identity })),
				Material = w.CubeRenderer.Material,
			};
			w.Cube.Components.Add(skinned);
			// Draw is called directly here rather than through DrawScene, so the camera is pushed
			// by hand and popped afterwards.
			Context.PushCamera(w.Scene.Camera);
			var drawn = new System.Collections.Generic.List<int>();
			foreach (var pass in passes)
			{
				Context.PushPass(pass);
				GLDrawCall.DrawnThisFrame.Clear();
				w.CubeRenderer.Draw();
				skinned.Draw();
				drawn.AddRange(Registry.Drawn());
				Context.PopPass();
			}
			Context.PopCamera();
			// One pair per pass, the plain cube first and the other renderer second. The two
			// Uno.Scenes passes both give 36 and 31.
			Assert.Equal(new[] { 32, 27, 33, 28, 34, 29, 35, 30, 36, 31, 36, 31 }, drawn);
		}
	}
}
