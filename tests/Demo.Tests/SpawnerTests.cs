using CubeTree;
using Everythingspawner;
using Lorsara.CalreTec;
using Uno;
using Uno.Scenes;
using Uno.Scenes.Batching;
using Uno.Runtime.Implementation.ShaderBackends.OpenGL;
using Xunit;

namespace Demo.Tests
{
	public class SpawnerTests
	{
		static Entity Camera()
		{
			var camera = new Entity();
			camera.Components.Add(new Transform { Position = new Float3(0, 0, 50) });
			camera.Components.Add(new Frustum());
			return camera;
		}

		static int Draws(INode node, Pass pass)
		{
			GLDrawCall.DrawnThisFrame.Clear();
			Context.PushCamera(Camera());
			Context.PushPass(pass);
			node.Draw();
			Context.PopPass();
			Context.PopCamera();
			return GLDrawCall.DrawnThisFrame.Count;
		}

		[Fact]
		public void TreeLaysTheCubesAndLeavesItsRecursionImplies()
		{
			DrawLog cubes, leaves;
			// Nothing to draw with yet: nothing is drawn.
			new Tree().Draw();
			var tree = new Tree();
			tree.TCube = DrawLog.On(out cubes);
			tree.LLeafp = DrawLog.On(out leaves);
			tree.TDens = 5;
			tree.BDensity = 3;
			tree.BDist = 10;
			// Seed 1: frac(sin(1) * 10000) = 0.71, so the depth is |4 + 7 - 7| = 4.
			tree.BDepth = 7;
			tree.Draw();
			Assert.Equal(6 + 3 * 15, cubes.Positions.Count);
			Assert.Equal(16, leaves.Positions.Count);
			// The trunk runs up from the origin, bottom scale 1 drawn at a fifth; the first branch
			// rises straight up from its top by a third of depth × distance.
			Assert.Equal(new Float3(0, 0, 0), cubes.Positions[0]);
			Assert.Equal(0.2f, cubes.Scalings[0].X, 4);
			Assert.Equal(50f + 40f / 3f, cubes.Positions[6].Z, 3);
			Assert.Equal(0.8f, cubes.Scalings[6].X, 4);

			// Depth |11 - 9| = 2: no trunk, three branch nodes, four leaves.
			cubes.Positions.Clear();
			leaves.Positions.Clear();
			tree.BDepth = 9;
			tree.Draw();
			Assert.Equal(3 * 3, cubes.Positions.Count);
			Assert.Equal(4, leaves.Positions.Count);

			// Without a cube only the leaves are drawn.
			leaves.Positions.Clear();
			tree.TCube = null;
			tree.Draw();
			Assert.Equal(4, leaves.Positions.Count);
		}

		[Fact]
		public void TerrainBatchesStayInTheirLimitsWithSideFacesOnlyAboveLowerNeighbours()
		{
			Registry.Load();
			var terrain = new TerrainPart();
			var batches = Private.Get<Uno.Collections.List<Batch>>(terrain, "batches");
			long quads = 0;
			foreach (var batch in batches)
			{
				Assert.InRange(batch.Positions.Count, 0, 65535);
				Assert.InRange(batch.Indices.Count, 0, 98298);
				Assert.Equal(batch.Positions.Count / 4 * 6, batch.Indices.Count);
				quads += batch.Positions.Count / 4;
			}

			// One top face a cell, and a side face for each level from 0 up to its height that is
			// above the neighbour's height.
			long expected = 0;
			for (int i = 0; i < 500; i++)
				for (int j = 0; j < 500; j++)
				{
					float height = terrain.getPerlin(i, j);
					Assert.Equal(System.Math.Round(height), height);
					expected++;
					foreach (var neighbour in new[] { terrain.getPerlin(i, j + 1), terrain.getPerlin(i, j - 1), terrain.getPerlin(i + 1, j), terrain.getPerlin(i - 1, j) })
						expected += System.Math.Max(0, (long)height - System.Math.Max((long)neighbour, -1));
				}
			Assert.Equal(expected, quads);
			// The same seeds give the same terrain.
			Assert.Equal(terrain.getPerlin(123, 45), new TerrainPart().getPerlin(123, 45));

			// The depth pass turns colour writes off only for its own draws.
			Assert.Equal(batches.Count, Draws(terrain, new Uno.Scenes.DepthPass()));
			Assert.True(Private.Get<GLDrawCall>(terrain, "_defaultDraw").WriteRed);
		}

		[Fact]
		public void CubeSplineRunsThroughItsControlPointsAndSkipsCubesOffThePath()
		{
			Registry.Load();
			new Application();
			var spline = new CubeSpline();
			var p0 = new Float3(1, 2, 3);
			var p3 = new Float3(7, 8, 9);
			Assert.Equal(p0, spline.CalculateBezierPoint(0, p0, new Float3(0), new Float3(5), p3));
			Assert.Equal(p3, spline.CalculateBezierPoint(1, p0, new Float3(0), new Float3(5), p3));

			spline.Initialize();
			spline.stepSize = 1;
			// Cube i sits at time / 10 - i / 180 along the four segments, and is drawn from 0.01
			// to 4: at time 20 cubes 0 to 358, at time 50 cubes 180 to 499.
			spline.animationtime = 0;
			Assert.Equal(0, Draws(spline, new DiffuseShininessPass()));
			spline.animationtime = 20;
			Assert.Equal(359, Draws(spline, new DiffuseShininessPass()));
			spline.animationtime = 50;
			Assert.Equal(320, Draws(spline, new NormalDepthPass()));
			Assert.Equal(0, Draws(spline, new EmissivePass()));
			Assert.Equal(320, Draws(spline, new Uno.Scenes.DepthPass()));
			Assert.True(Private.Get<GLDrawCall>(spline, "_defaultDraw").WriteRed);
		}

		[Fact]
		public void CubeScenerySplitsCubesIntoBatchesAtTheShortLimit()
		{
			Registry.Load();
			new Application();
			var scenery = new CubeScenery { data = new float[7 * 2731] };
			scenery.Initialize();
			var batches = Private.Get<Batch[]>(scenery, "batches");
			Assert.Equal(new[] { 2730 * 24, 24 }, System.Array.ConvertAll(batches, b => b.Positions.Count));
			Assert.Equal(2, Draws(scenery, new DefaultPass()));
		}

		[Fact]
		public void GridDrawsItsTileOncePerCellAndLiftsItOnlyWithRings()
		{
			DrawLog log;
			var grid = new GridController { Tile = DrawLog.On(out log), Width = 4, Length = 3, Spacing = 2 };
			grid.Draw();
			Assert.Equal(12, log.Positions.Count);
			Assert.All(log.Positions, p => Assert.Equal(0f, p.Z));
			Assert.Equal(new Float3(6, 4, 0), log.Positions[11]);
			// Tile 11 is in column 2 of a row of 3; OffsetOffsetter 0 adds no stagger on Y.
			Assert.Equal(2 * 0.5f, log.Rotations[11].X, 3);

			log.Positions.Clear();
			grid.Rings = true;
			grid.RingOffsetter = 2;
			grid.Draw();
			// The corner cell is half a grid from the centre: 0.5 + sin(4π · 0.5) = 0.5, times 2.
			Assert.Equal(1f, log.Positions[0].Z, 4);
		}

		[Fact]
		public void ParticleEngineDrawsWhereItsFieldPassesTheThreshold()
		{
			DrawLog log;
			var engine = new ParticleEngine2k { amp = 1, Threshold = 1e-6f };
			engine.Children.Add(DrawLog.On(out log));
			// The sine field is (next to) zero on the first and last plane of each axis.
			engine.Draw();
			Assert.Equal(8 * 8 * 8, log.Positions.Count);

			// Ripple field: sin(4π r²), r measured from the centre in units of the cube's side.
			log.Positions.Clear();
			engine.Threshold = 0;
			engine.ball = 2;
			engine.Draw();
			int expected = 0;
			for (int x = 0; x < 10; x++)
				for (int y = 0; y < 10; y++)
					for (int z = 0; z < 10; z++)
					{
						float dx = x / 9f - 0.5f, dy = y / 9f - 0.5f, dz = z / 9f - 0.5f;
						if (Math.Sin(4f * Math.PI * (dx * dx + dy * dy + dz * dz)) > 0)
							expected++;
					}
			Assert.Equal(expected, log.Positions.Count);
		}

		class Probe : Node
		{
			public int Drawn;
			protected override void OnDraw() { Drawn++; }
		}

		[Fact]
		public void SwitcherDrawsAndTraversesOnlyTheNodeItsIndexPicks()
		{
			var switcher = new NewNodeSwitcher();
			var nodes = new[] { new Probe(), new Probe(), new Probe() };
			foreach (var node in nodes)
				switcher.Nodes.Add(node);

			switcher.CurrentNodeIndex = 1.7f;
			switcher.Draw();
			switcher.CurrentNodeIndex = -1;
			switcher.Draw();
			switcher.CurrentNodeIndex = 10;
			switcher.Draw();
			Assert.Equal(new[] { 1, 1, 1 }, System.Array.ConvertAll(nodes, n => n.Drawn));

			var visited = new System.Collections.Generic.List<INode>();
			switcher.Traverse(n => { visited.Add(n); return false; });
			Assert.Equal(new INode[] { switcher, nodes[2] }, visited);
		}

		[Fact]
		public void FlickerIsAddedToTheShareOpacityGives()
		{
			var app = new Application();
			var flicker = new FlickerNode { Color = new Float3(1, 0.5f, 0), Opacity = 0.5f, Intensity = 1 };
			var results = new System.Collections.Generic.List<Float3>();
			for (int frame = 1; frame < 4; frame++)
			{
				app.FrameTime = frame * 0.05;
				Context.UpdateScene(flicker);
				results.Add(flicker.Result);
			}
			Assert.NotEqual(results[0], results[1]);
			Assert.NotEqual(results[1], results[2]);
			Assert.All(results, r => Assert.InRange(r.X, 0.5f, 1f));

			flicker.Flicker = 0;
			Context.UpdateScene(flicker);
			Assert.Equal(new Float3(0.5f, 0.25f, 0), flicker.Result);
		}

		[Fact]
		public void FloatNodeOutputTakesItsInputOnTheNextUpdate()
		{
			var node = new FloatNode { Input = 3 };
			Assert.Equal(0f, node.Output);
			Context.UpdateScene(node);
			Assert.Equal(3f, node.Output);
		}
	}
}
