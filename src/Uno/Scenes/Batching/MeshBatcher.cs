using Uno.Content.Models;

namespace Uno.Scenes.Batching
{
	public static class BatchHelpers
	{
		/// <summary>The whole mesh as one batch; its indices must fit in 16 bits.</summary>
		public static Batch CreateSingleBatch(ModelMesh mesh)
		{
			var batch = new Batch(mesh.VertexCount, mesh.IndexCount, true);
			for (int i = 0; i < mesh.VertexCount; i++)
				WriteVertex(batch, mesh, i);
			for (int i = 0; i < mesh.IndexCount; i++)
				batch.Indices.Write((ushort)mesh.Indices.GetInt(i));
			return batch;
		}

		internal static void WriteVertex(Batch batch, ModelMesh mesh, int index)
		{
			var p = mesh.Positions.GetFloat4(index);
			batch.Positions.Write(new Float3(p.X, p.Y, p.Z));
			if (mesh.Normals != null)
			{
				var n = mesh.Normals.GetFloat4(index);
				batch.Normals.Write(new Float3(n.X, n.Y, n.Z));
			}
			if (mesh.TexCoords != null)
			{
				var t = mesh.TexCoords.GetFloat4(index);
				batch.TexCoord0s.Write(new Float2(t.X, t.Y));
			}
			if (mesh.Tangents != null)
				batch.Tangents.Write(mesh.Tangents.GetFloat4(index));
		}
	}

	/// <summary>
	/// Splits meshes whose indices do not fit in 16 bits into batches of at most 65535 vertices,
	/// keeping whole triangles together.
	/// </summary>
	public class MeshBatcher
	{
		const int MaxVertices = 65535;
		readonly Uno.Collections.List<ModelMesh> _meshes = new Uno.Collections.List<ModelMesh>();
		readonly Uno.Collections.List<Batch> _batches = new Uno.Collections.List<Batch>();

		public Batch[] Batches { get { return _batches.ToArray(); } }

		public void AddMesh(ModelMesh mesh)
		{
			_meshes.Add(mesh);
		}

		public void Flush()
		{
			foreach (var mesh in _meshes)
			{
				Batch batch = null;
				var local = new Uno.Collections.Dictionary<int, ushort>();
				for (int t = 0; t + 2 < mesh.IndexCount; t += 3)
				{
					if (batch == null || local.Count + 3 > MaxVertices)
					{
						batch = new Batch(MaxVertices, mesh.IndexCount - t, true);
						_batches.Add(batch);
						local.Clear();
					}
					for (int k = 0; k < 3; k++)
					{
						int vertex = mesh.Indices.GetInt(t + k);
						ushort index;
						if (!local.TryGetValue(vertex, out index))
						{
							index = (ushort)local.Count;
							local[vertex] = index;
							BatchHelpers.WriteVertex(batch, mesh, vertex);
						}
						batch.Indices.Write(index);
					}
				}
			}
			_meshes.Clear();
		}
	}

	/// <summary>
	/// Collects meshes whose material does not draw them itself, to be drawn together at the next
	/// Context.Flush. No material here has a batch program, so a flush only empties the queue.
	/// </summary>
	public class MeshBatchingEngine
	{
		public static readonly MeshBatchingEngine Singleton = new MeshBatchingEngine();

		readonly Uno.Collections.List<Mesh> _queued = new Uno.Collections.List<Mesh>();

		public void Draw(Mesh mesh, Transform transform, Material material)
		{
			_queued.Add(mesh);
		}

		public void Flush()
		{
			_queued.Clear();
		}
	}
}
