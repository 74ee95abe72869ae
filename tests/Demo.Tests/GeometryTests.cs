/*
 * Checks ray casts against a triangle and a box, and the cube and sphere meshes that MeshGenerator
 * builds: vertex and index counts, unit normals, positions on the surface and indices within the
 * vertex range. Each fact builds its own inputs and shares no state with the others.
 */
using Uno;
using Uno.Content.Models;
using Uno.Geometry;
using Xunit;

namespace Demo.Tests
{
	public class GeometryTests
	{
		[Fact]
		public void RayHitsTriangleAtItsDistanceAndMissesBesideIt()
		{
			// The triangle lies in the plane z = 5, with a base from x = -1 to 1 at y = -1 and its
			// apex at (0, 1). A ray from the origin along +Z meets that plane at (0, 0, 5), inside
			// the triangle, so the expected distance is 5.
			var triangle = new Triangle(new Float3(-1, -1, 5), new Float3(1, -1, 5), new Float3(0, 1, 5));
			float distance;
			Assert.True(Collision.RayIntersectsTriangle(new Ray(new Float3(0, 0, 0), new Float3(0, 0, 1)), triangle, out distance));
			Assert.Equal(5f, distance, 4);
			// This ray meets the plane at (2, 0, 5). At y = 0 the triangle spans only x = -0.5 to
			// 0.5, so it is a miss.
			Assert.False(Collision.RayIntersectsTriangle(new Ray(new Float3(2, 0, 0), new Float3(0, 0, 1)), triangle, out distance));
			// Behind the origin and parallel rays miss.
			Assert.False(Collision.RayIntersectsTriangle(new Ray(new Float3(0, 0, 0), new Float3(0, 0, -1)), triangle, out distance));
			// Direction +X never leaves z = 0, so the ray runs parallel to the triangle's plane.
			Assert.False(Collision.RayIntersectsTriangle(new Ray(new Float3(0, 0, 0), new Float3(1, 0, 0)), triangle, out distance));
		}

		[Fact]
		public void RayHitsBoxAtItsNearFaceAndMissesBesideIt()
		{
			// The two corners span x and y from -1 to 1 and z from 3 to 4, so the box's near face
			// from the origin is z = 3.
			var box = new Box(new Float3(-1, -1, 3), new Float3(1, 1, 4));
			float distance;
			Assert.True(Collision.RayIntersectsBox(new Ray(new Float3(0, 0, 0), new Float3(0, 0, 1)), box, out distance));
			Assert.Equal(3f, distance, 4);
			// From inside the box the distance is 0.
			Assert.True(Collision.RayIntersectsBox(new Ray(new Float3(0, 0, 3.5f), new Float3(0, 0, -1)), box, out distance));
			// Compared exactly, without a precision, so the inside case must give 0 itself and not
			// a small negative entry distance.
			Assert.Equal(0f, distance);
			// x = 2 lies outside the box's x range of -1 to 1.
			Assert.False(Collision.RayIntersectsBox(new Ray(new Float3(2, 0, 0), new Float3(0, 0, 1)), box, out distance));
			// The box lies only on the +Z side of the origin, so a ray heading along -Z points
			// away from it.
			Assert.False(Collision.RayIntersectsBox(new Ray(new Float3(0, 0, 0), new Float3(0, 0, -1)), box, out distance));
		}

		[Fact]
		public void CubeHasFourVerticesAFaceAndUnitNormalsOnItsSides()
		{
			// The check below expects each face 2 from the pivot, so the 2 is taken as a half
			// extent. 24 vertices are 6 faces × 4 corners, each face with its own copies so that
			// they carry that face's normal. 36 indices are 6 faces × 2 triangles × 3.
			var cube = MeshGenerator.CreateCube(new Float3(10, 0, 0), 2);
			Assert.Equal(24, cube.VertexCount);
			Assert.Equal(36, cube.IndexCount);
			var seen = new System.Collections.Generic.HashSet<string>();
			for (int i = 0; i < cube.VertexCount; i++)
			{
				var n = cube.Normals.GetFloat4(i);
				var p = cube.Positions.GetFloat4(i);
				Assert.Equal(1f, Vector.Length(new Float3(n.X, n.Y, n.Z)), 4);
				// Each corner lies on the face its normal points to, halfExtent from the pivot.
				Assert.Equal(2f, Vector.Dot(new Float3(p.X - 10, p.Y, p.Z), new Float3(n.X, n.Y, n.Z)), 3);
				// Normal components are rounded and used as a key, so six distinct keys mean all
				// six axis directions occur.
				seen.Add(System.Math.Round(n.X) + "," + System.Math.Round(n.Y) + "," + System.Math.Round(n.Z));
			}
			Assert.Equal(6, seen.Count);
			for (int i = 0; i < cube.IndexCount; i++)
				Assert.InRange(cube.Indices.GetInt(i), 0, 23);
		}

		[Fact]
		public void SphereHasAVertexGridWithASeamColumnAndUnitNormals()
		{
			// Pivot (0, 0, 1), radius 3. The vertex grid is (12 + 1) × (6 + 1): one column is
			// repeated where the surface wraps. The index count is 12 × 6 cells × 2 triangles × 3
			// indices.
			var sphere = MeshGenerator.CreateSphere(new Float3(0, 0, 1), 3, 12, 6);
			Assert.Equal(13 * 7, sphere.VertexCount);
			Assert.Equal(12 * 6 * 6, sphere.IndexCount);
			for (int i = 0; i < sphere.VertexCount; i++)
			{
				var n = sphere.Normals.GetFloat4(i);
				var p = sphere.Positions.GetFloat4(i);
				Assert.Equal(1f, Vector.Length(new Float3(n.X, n.Y, n.Z)), 4);
				// Subtracting 1 from Z measures from the pivot (0, 0, 1), so every vertex must lie
				// 3 from the centre.
				Assert.Equal(3f, Vector.Length(new Float3(p.X, p.Y, p.Z - 1)), 4);
			}
			for (int i = 0; i < sphere.IndexCount; i++)
				Assert.InRange(sphere.Indices.GetInt(i), 0, sphere.VertexCount - 1);
		}
	}
}
