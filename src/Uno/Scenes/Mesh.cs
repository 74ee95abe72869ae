/*
 * Wraps a model drawable and lazily derives its bounding box and its draw batches, each computed
 * on first access and then cached.
 */
using System;
using Uno;
using Uno.Content;
using Uno.Geometry;
using Uno.Graphics;
using Uno.Scenes.Batching;
using Uno.Content.Models;

namespace Uno.Scenes {
	public class Mesh
	{
		readonly ModelDrawable _drawable;

		internal ModelMesh ModelMesh { get { return _drawable.Mesh; } }
		internal ModelDrawable Drawable { get { return _drawable; } }

		public Mesh(ModelMesh modelMesh): this(new ModelDrawable(modelMesh))
		{
			_meshBoxDirty = true;
			isDirty = true;
		}
		
		public Mesh(ModelDrawable modelDrawable)
		{
			_meshBoxDirty = true;
			isDirty = true;
			_drawable = modelDrawable;
		}

		bool _meshBoxDirty;
		Box _meshBox;
		public Box BoundingBox
		{
			get 
			{
				if (_meshBoxDirty)
				{
					// Computed at most once, because nothing in this class marks the box dirty
					// again.
					_meshBox = ModelMeshHelpers.CalculateAABB(ModelMesh);
					_meshBoxDirty = false;
				}
				return _meshBox;
			}
		}


		bool isDirty;
		Batch[] batches;
		MeshBatcher batcher;

		public Batch[] Batches {
			get {
				if (isDirty)
					Flush();

				return (batches != null)
					? batches
					: batcher.Batches;

			}
		}		

		/// <summary>
		/// Meshes with UInt indices go through a MeshBatcher, and Batches then reads the batcher's
		/// output. Anything else, including a null mesh or missing indices, becomes a single batch,
		/// and batches is non-null.
		/// </summary>
		public void Flush()
		{		
			if (!isDirty) return;

			if ( ModelMesh != null 
				&& ModelMesh.Indices != null 
				&& ModelMesh.Indices.Type == IndexType.UInt )
			{

				batcher = new MeshBatcher();
				batcher.AddMesh(ModelMesh);
				batcher.Flush();
				batches = null;
				
			} else {
				
				batcher = null;
				batches = new Batch[] { BatchHelpers.CreateSingleBatch(ModelMesh) };
				
			}

			isDirty = false;

		}

	}
}
