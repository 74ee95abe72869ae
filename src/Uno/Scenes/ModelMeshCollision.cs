/*
 * Computes axis-aligned bounds for a model mesh and finds the nearest ray hit against its
 * triangles. RayIntersectsModelMesh chooses an index-driven or a sequential triangle source,
 * depending on whether the mesh has indices. The shared loop in TriangleMeshIntersecter then tests
 * every triangle and keeps the smallest distance. Both sources read the data as a plain triangle
 * list, taking three entries per triangle.
 */
namespace Uno.Scenes
{
	internal static class ModelMeshHelpers
	{
		public static Uno.Geometry.Box CalculateAABB(Uno.Content.Models.ModelMesh modelMesh)
		{
			Uno.Content.Models.VertexAttributeArray positions = modelMesh.Positions;
			// min starts at the largest float and max at its negative, so the first vertex sets
			// both. With zero vertices the box stays inverted, with min greater than max.
			Float3 min = new Float3(float.MaxValue, float.MaxValue, float.MaxValue);
			Float3 max = new Float3(-float.MaxValue, -float.MaxValue, -float.MaxValue);
			for (int i = 0; i < modelMesh.VertexCount; i++)
			{
				// Only x, y and z of each position are used, whatever the stored width.
				Float4 value = positions.GetFloat4(i);
				Float3 position = new Float3(value.X, value.Y, value.Z);
				min = new Float3(Math.Min(min.X, position.X), Math.Min(min.Y, position.Y), Math.Min(min.Z, position.Z));
				max = new Float3(Math.Max(max.X, position.X), Math.Max(max.Y, position.Y), Math.Max(max.Z, position.Z));
			}
			return new Uno.Geometry.Box(min, max);
		}
	}

	internal class ModelMeshCollision
	{
		public static bool RayIntersectsModelMesh(Uno.Geometry.Ray objRay, Uno.Content.Models.ModelMesh modelMesh, out float outDistance)
		{
			if (modelMesh == null)
				throw new System.Exception("modelMesh can not be null");

			// With indices present, triangle i uses index entries 3i..3i+2; otherwise it uses
			// vertices 3i..3i+2. For example, 36 indices give 12 triangles.
			if (modelMesh.IndexCount > 0)
				return new Indexed(modelMesh.Positions, modelMesh.Indices, modelMesh.IndexCount).IntersectsRay(objRay, out outDistance);

			return new Direct(modelMesh.Positions, modelMesh.VertexCount).IntersectsRay(objRay, out outDistance);
		}

		class Indexed : TriangleMeshIntersecter
		{
			readonly Uno.Content.Models.VertexAttributeArray _positions;
			readonly Uno.Content.Models.IndexArray _indices;

			protected override Uno.Geometry.Triangle GetTriangle(int index)
			{
				int first = index * 3;
				Float4 a = _positions.GetFloat4(_indices.GetInt(first));
				Float3 pointA = new Float3(a.X, a.Y, a.Z);
				Float4 b = _positions.GetFloat4(_indices.GetInt(first + 1));
				Float3 pointB = new Float3(b.X, b.Y, b.Z);
				Float4 c = _positions.GetFloat4(_indices.GetInt(first + 2));
				return new Uno.Geometry.Triangle(pointA, pointB, new Float3(c.X, c.Y, c.Z));
			}

			public Indexed(Uno.Content.Models.VertexAttributeArray positions, Uno.Content.Models.IndexArray indices, int indexCount)
				: base(indexCount / 3)
			{
				if (positions == null)
					throw new System.Exception("positions can not be null");
				if (indices == null)
					throw new System.Exception("indices can not be null");

				_positions = positions;
				_indices = indices;
			}
		}

		class Direct : TriangleMeshIntersecter
		{
			readonly Uno.Content.Models.VertexAttributeArray _positions;

			protected override Uno.Geometry.Triangle GetTriangle(int index)
			{
				int first = index * 3;
				Float4 a = _positions.GetFloat4(first);
				Float3 pointA = new Float3(a.X, a.Y, a.Z);
				Float4 b = _positions.GetFloat4(first + 1);
				Float3 pointB = new Float3(b.X, b.Y, b.Z);
				Float4 c = _positions.GetFloat4(first + 2);
				return new Uno.Geometry.Triangle(pointA, pointB, new Float3(c.X, c.Y, c.Z));
			}

			public Direct(Uno.Content.Models.VertexAttributeArray positions, int vertexCount)
				: base(vertexCount / 3)
			{
				if (positions == null)
					throw new System.Exception("positions can not be null");

				_positions = positions;
			}
		}
	}

	internal abstract class TriangleMeshIntersecter
	{
		readonly int _count;

		protected abstract Uno.Geometry.Triangle GetTriangle(int index);

		/// <summary>
		/// Tests every triangle with no early exit and keeps the smallest distance. On a miss,
		/// outDistance is float.MaxValue rather than 0, and that value passes through
		/// RayIntersectObjectSpace unchanged.
		/// </summary>
		public bool IntersectsRay(Uno.Geometry.Ray objRay, out float outDistance)
		{
			float closest = float.MaxValue;
			bool hit = false;
			for (int i = 0; i < _count; i++)
			{
				float distance;
				if (Uno.Geometry.Collision.RayIntersectsTriangle(objRay, GetTriangle(i), out distance))
				{
					hit = true;
					if (distance < closest)
						closest = distance;
				}
			}
			outDistance = closest;
			return hit;
		}

		protected TriangleMeshIntersecter(int count)
		{
			_count = count;
		}
	}
}
