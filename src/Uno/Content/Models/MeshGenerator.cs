/*
 * Builds indexed triangle meshes for a cube and a latitude/longitude sphere centred on a pivot
 * point. Each generator fills parallel per-vertex arrays, emits triangle-list indices, and packs
 * the arrays under attribute names into a ModelMesh. The cube gives every face its own four
 * vertices, so each face has a flat normal, a tangent and a full 0..1 texture square. The sphere
 * repeats its seam column and its pole rows, so texture coordinates can run the full 0..1 range
 * without wrapping. Indices are stored as ushort, so any vertex number above 65535 wraps.
 */
namespace Uno.Content.Models
{
	public static class MeshGenerator
	{
		public static ModelMesh CreateCube(Float3 pivot, float halfExtent)
		{
			// Six faces with four unshared corners each gives 24 vertices; six faces with two
			// triangles of three indices each gives 36 indices.
			int vertexCount = 24;
			int indexCount = 36;
			var positions = new Float3[vertexCount];
			var normals = new Float3[vertexCount];
			var tangents = new Float4[vertexCount];
			var texCoords = new Float2[vertexCount];
			var indices = new ushort[indexCount];
			// Faces 0 to 3 turn the front face in 90-degree yaw steps, and faces 4 and 5 pitch it
			// by +90 and -90 degrees to cover the remaining two sides.
			var yaws = new float[] { 0f, Math.DegreesToRadians(90f), Math.DegreesToRadians(180f), Math.DegreesToRadians(270f), 0f, 0f };
			var pitches = new float[] { 0f, 0f, 0f, 0f, Math.DegreesToRadians(90f), Math.DegreesToRadians(-90f) };

			for (int face = 0; face < 6; face++)
			{
				int vertex = face * 4;
				Float4 rotation = Quaternion.FromEulerAngle(yaws[face], pitches[face], 0f);

				// The corners of the +Z face run counterclockwise as seen from +Z and are scaled
				// by halfExtent, so the edge length is twice halfExtent; for example, halfExtent
				// 0.5 gives a unit cube.
				positions[vertex] = pivot + Vector.Transform(new Float3(-1f, -1f, 1f), rotation) * halfExtent;
				positions[vertex + 1] = pivot + Vector.Transform(new Float3(1f, -1f, 1f), rotation) * halfExtent;
				positions[vertex + 2] = pivot + Vector.Transform(new Float3(1f, 1f, 1f), rotation) * halfExtent;
				positions[vertex + 3] = pivot + Vector.Transform(new Float3(-1f, 1f, 1f), rotation) * halfExtent;

				// The normal is +Z turned by the same rotation as the corners, so it always points
				// out of that face.
				Float3 normal = Vector.Transform(new Float3(0f, 0f, 1f), rotation);
				normals[vertex] = normal;
				normals[vertex + 1] = normal;
				normals[vertex + 2] = normal;
				normals[vertex + 3] = normal;

				// The tangent is +X turned with the face, which follows the direction in which U
				// grows across the quad; the fourth component is fixed at 1.
				Float4 tangent = new Float4(Vector.Transform(new Float3(1f, 0f, 0f), rotation), 1f);
				tangents[vertex] = tangent;
				tangents[vertex + 1] = tangent;
				tangents[vertex + 2] = tangent;
				tangents[vertex + 3] = tangent;

				texCoords[vertex] = new Float2(0f, 0f);
				texCoords[vertex + 1] = new Float2(1f, 0f);
				texCoords[vertex + 2] = new Float2(1f, 1f);
				texCoords[vertex + 3] = new Float2(0f, 1f);

				// Each quad splits into the triangles (0,1,2) and (2,3,0) relative to its first
				// vertex; for face 2 that gives 8,9,10,10,11,8 at indices 12 to 17.
				int index = face * 6;
				indices[index] = (ushort)vertex;
				indices[index + 1] = (ushort)(vertex + 1);
				indices[index + 2] = (ushort)(vertex + 2);
				indices[index + 3] = (ushort)(vertex + 2);
				indices[index + 4] = (ushort)(vertex + 3);
				indices[index + 5] = (ushort)vertex;
			}

			var attributes = new Uno.Collections.Dictionary<string, VertexAttributeArray>();
			attributes["Position"] = new VertexAttributeArray(positions);
			attributes["Normal"] = new VertexAttributeArray(normals);
			attributes["Tangent"] = new VertexAttributeArray(tangents);
			attributes["TexCoord"] = new VertexAttributeArray(texCoords);
			return new ModelMesh("Cube", Uno.Graphics.PrimitiveType.Triangles, attributes, new IndexArray(indices));
		}

		public static ModelMesh CreateSphere(Float3 pivot, float radius, int slices, int stacks)
		{
			// One extra column duplicates the seam and one extra row closes the far pole; for
			// example, slices 4 and stacks 2 give 5 by 3 = 15 vertices and 4*2*6 = 48 indices.
			int columns = slices + 1;
			int rows = stacks + 1;
			int vertexCount = columns * rows;
			int indexCount = slices * stacks * 6;
			var positions = new Float3[vertexCount];
			var normals = new Float3[vertexCount];
			var texCoords = new Float2[vertexCount];
			var indices = new ushort[indexCount];

			for (int row = 0; row < rows; row++)
			{
				for (int column = 0; column < columns; column++)
				{
					int vertex = column + row * columns;
					// Both slices and stacks must be positive; u and v then each run from 0 to 1
					// inclusive. The texture V is flipped with 1 - v.
					float u = (float)column / (float)slices;
					float v = (float)row / (float)stacks;
					texCoords[vertex] = new Float2(u, 1f - v);

					// Longitude sweeps 0..2π around the Z axis, and latitude runs from -π/2 to
					// π/2, so row 0 sits at the pole pivot - radius·Z and the last row sits at
					// pivot + radius·Z.
					float longitude = u * 2 * Math.PI;
					float latitude = v * Math.PI - Math.PI / 2;
					positions[vertex] = pivot + new Float3(Math.Cos(latitude) * Math.Cos(longitude) * radius, Math.Cos(latitude) * Math.Sin(longitude) * radius, Math.Sin(latitude) * radius);
					// The normal is the unit direction from the centre, so it depends on neither
					// radius nor pivot.
					normals[vertex] = new Float3(Math.Cos(latitude) * Math.Cos(longitude), Math.Cos(latitude) * Math.Sin(longitude), Math.Sin(latitude));
				}
			}

			for (int slice = 0; slice < slices; slice++)
			{
				for (int stack = 0; stack < stacks; stack++)
				{
					// Each grid cell takes six indices. With a = slice + stack*columns and b = a +
					// columns, the cell emits the triangles (a, a+1, b) and (a+1, b+1, b). For
					// example, with slices 4, slice 1 and stack 1, the cell starts at index 30 and
					// emits 6,7,11,7,12,11.
					int index = (slice + stack * slices) * 6;
					indices[index] = (ushort)(slice + stack * columns);
					indices[index + 1] = (ushort)(slice + stack * columns + 1);
					indices[index + 2] = (ushort)(slice + (stack + 1) * columns);
					indices[index + 3] = (ushort)(slice + stack * columns + 1);
					indices[index + 4] = (ushort)(slice + (stack + 1) * columns + 1);
					indices[index + 5] = (ushort)(slice + (stack + 1) * columns);
				}
			}

			// Unlike the cube, the sphere mesh gets no Tangent entry.
			var attributes = new Uno.Collections.Dictionary<string, VertexAttributeArray>();
			attributes["Position"] = new VertexAttributeArray(positions);
			attributes["Normal"] = new VertexAttributeArray(normals);
			attributes["TexCoord"] = new VertexAttributeArray(texCoords);
			return new ModelMesh("Sphere", Uno.Graphics.PrimitiveType.Triangles, attributes, new IndexArray(indices));
		}
	}
}
